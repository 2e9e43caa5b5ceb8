/*
 * Lets a list row carry the log entry it displays.
 */
using UnityEngine;
using protoc;

public  class HZZhanBaoObj :MonoBehaviour{
    public protoc.gameproto.JunQingLog junQingLog;
}

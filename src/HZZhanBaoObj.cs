using UnityEngine;
using protoc;
using NbLab.U3D.Net;
using NbLab.U3D.Scene;
using NbLab.U3D.Event;

/// <summary>
/// Attached to each list row so a click can recover the log entry that row was built from.
/// </summary>
public  class HZZhanBaoObj :MonoBehaviour{
    public protoc.gameproto.JunQingLog junQingLog;
}

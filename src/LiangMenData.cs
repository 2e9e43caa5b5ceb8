/*
 * Component holding one alliance's data and whether it is the player's own.
 */
using UnityEngine;
using protoc;

public class LiangMenData : MonoBehaviour
{
    public protoc.gameproto.LianMengData data;
    public bool isMyLianMeng;
}

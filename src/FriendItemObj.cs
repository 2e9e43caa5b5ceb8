/*
 * Component storing a friend's PlayerMessage together with paiMin and canLinQu.
 */
using UnityEngine;
using protoc.gameproto;

public class FriendItemObj : MonoBehaviour
{
    //缓存某一个好友的的完整信息
    public PlayerMessage playerMessage;
    public int paiMin;
    public bool canLinQu;
}

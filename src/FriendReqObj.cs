/*
 * Component attaching an AskFriendData record to a request row's GameObject.
 */
using UnityEngine;
using protoc.gameproto;

public class FriendReqObj : MonoBehaviour
{
    public AskFriendData askFriend;
}

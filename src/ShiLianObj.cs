using UnityEngine;
using protoc.gameproto;
using com.subgame.proto;
using protoc;
using NbLab.U3D;
using NbLab.U3D.Event;

/// <summary>
/// Holds a player id on a scene object.
/// </summary>
public class ShiLianObj : MonoBehaviour
{
	public ulong playerID;
}

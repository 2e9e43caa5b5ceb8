/*
 * Component that stores one public player id on a GameObject and has no behaviour of its own.
 */
using UnityEngine;
using protoc.gameproto;
using protoc;

public class ShiLianObj : MonoBehaviour
{
	public ulong playerID;
}

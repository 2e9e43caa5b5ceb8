/*
 * Per-receive context holding the socket and the fixed 8192-byte buffer each read fills.
 */
using System.Net.Sockets;
using UnityEngine;

public class StateObject 
{
	public const int BUFFER_SIZE = 8192;
	public Socket workSocket = null;
	public byte[] buffer = new byte[BUFFER_SIZE];
}

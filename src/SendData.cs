/*
 * One outgoing message: a name used for logging, the protobuf object to serialize and its protocol
 * id.
 */
using UnityEngine;

public class SendData
{
    public string name;
    public object data;
    public short pid;
}

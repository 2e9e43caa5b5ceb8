/*
 * Wraps a received protobuf stream under the type "recPy." plus the enum's hash code, and
 * deserializes it on request.
 */
using NbLab.U3D.Event;
using System.IO;
using protoc;
public class PyEvent : CEvent
{
    private MemoryStream _msg;
    public PythonMsgType pType;
    public PyEvent(PythonMsgType ptype, MemoryStream msg) : base("recPy." + ptype.GetHashCode())
    {
        _msg = msg;
        pType = ptype;
    }
    public PyEvent(PythonMsgType ptype, MemoryStream msg, bool bubbles, bool cancelable)
        : base("recPy." + ptype.GetHashCode(), bubbles, cancelable)
    {
        _msg = msg;
        pType = ptype;
    }
    public T GetMsg<T>()
    {
        if (_msg == null) return default(T);
        // Rewinding lets each GetMsg call read the whole message from the start.
        _msg.Position = 0;
        return ProtoBuf.Serializer.Deserialize<T>(_msg);
    }
}

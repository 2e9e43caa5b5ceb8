/*
 * Holds a received protobuf stream under the type "rec." plus the enum's hash code, and on
 * deserialization dispatches a log event reporting both the time since creation and the time spent
 * deserializing.
 */
using System;
using NbLab.U3D.Event;
using System.IO;
using protoc;
using UnityEngine;
using System.Diagnostics;

public class ReviceEvent : CEvent
{
    /// <summary>
    /// Set to DateTime.Now by both constructors, so the logged interval covers receipt up to
    /// deserialization.
    /// </summary>
    private DateTime CreateTime = DateTime.MinValue;
    private MemoryStream _msg;
    public ProtocType pType;
    public ReviceEvent(ProtocType ptype, MemoryStream msg)
        : base("rec." + ptype.GetHashCode())
    {
        _msg = msg;
        pType = ptype;
        CreateTime = DateTime.Now;
    }
    public ReviceEvent(string type, ProtocType ptype, MemoryStream msg, bool bubbles, bool cancelable)
        : base("rec." + ptype.GetHashCode(), bubbles, cancelable)
    {
        _msg = msg;
        pType = ptype;
        CreateTime = DateTime.Now;
    }
    public T GetMsg<T>()
    {
        if (_msg == null) return default(T);
        // Rewinding makes repeated GetMsg calls each read from the start; each call also logs
        // again.
        _msg.Position = 0;
        Stopwatch watch = new Stopwatch();
        watch.Start();
        T ret = ProtoBuf.Serializer.Deserialize<T>(_msg);
        watch.Stop();
        EventDispatcher.me.dispatchEvent(new LogEvent(LogEvent.RevicePack, typeof(T).ToString() + " 数据接至反序列化耗时:" + (DateTime.Now - CreateTime).TotalMilliseconds + "毫秒  反序列化:" + pType + "耗时:" + watch.ElapsedMilliseconds + "毫秒"));
        return ret;
    }
}

/*
 * Pairs an EventType in field 1 with an opaque byte payload in field 2. This class does not read
 * into the bytes, and an unset or default value in either field is not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"PyNotifyEventToPlayer")]
public partial class PyNotifyEventToPlayer : IExtensible
{
    public PyNotifyEventToPlayer() {}
    

    /// <summary>
    /// Defaults to GetActivityGift, which is also the declared default, so that event type is never
    /// put on the wire and is what a receiver gets when field 1 is absent.
    /// </summary>
    private EventType _event_type = EventType.GetActivityGift;
    [ProtoMember(1, IsRequired = false, Name=@"event_type", DataFormat = DataFormat.TwosComplement), DefaultValue(EventType.GetActivityGift)]
    public EventType event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }

    /// <summary>
    /// Written as a length-delimited byte field when it is non-null. The setter stores the given
    /// array reference, so later changes to that array show up here.
    /// </summary>
    private byte[] _event_content;
    [ProtoMember(2, IsRequired = false, Name=@"event_content", DataFormat = DataFormat.Default), DefaultValue(null)]
    public byte[] event_content
    {
      get { return _event_content; }
      set { _event_content = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

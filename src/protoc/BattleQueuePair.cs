/*
 * Pairs two BattleQueue messages as fields 1 and 2. Either can be null, and a null side is simply
 * not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"BattleQueuePair")]
public partial class BattleQueuePair : IExtensible
{
    public BattleQueuePair() {}
    

    /// <summary>
    /// Null by default; the receiver gets null back for a side that was not sent, so code reading
    /// queue1 or queue2 must check for null.
    /// </summary>
    private BattleQueue _queue1 = null;
    [ProtoMember(1, IsRequired = false, Name=@"queue1", DataFormat = DataFormat.Default), DefaultValue(null)]
    public BattleQueue queue1
    {
      get { return _queue1; }
      set { _queue1 = value; }
    }

    /// <summary>
    /// Encoded the same way as queue1, but under tag 2; a BattleQueue is only written when this
    /// reference is non-null.
    /// </summary>
    private BattleQueue _queue2 = null;
    [ProtoMember(2, IsRequired = false, Name=@"queue2", DataFormat = DataFormat.Default), DefaultValue(null)]
    public BattleQueue queue2
    {
      get { return _queue2; }
      set { _queue2 = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

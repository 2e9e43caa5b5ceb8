/*
 * Returns an int error_no in field 1 and an optional SpaceMsg in field 2. A zero code and a null
 * msg are each left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"ChaiChuBuildingAck")]
public partial class ChaiChuBuildingAck : IExtensible
{
    public ChaiChuBuildingAck() {}
    

    private int _error_no = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

    /// <summary>
    /// Null unless the sender included it. When present it is decoded as a nested SpaceMsg, so
    /// callers should check for null before use.
    /// </summary>
    private gameproto.SpaceMsg _msg = null;
    [ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = DataFormat.Default), DefaultValue(null)]
    public gameproto.SpaceMsg msg
    {
      get { return _msg; }
      set { _msg = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

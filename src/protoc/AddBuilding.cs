/*
 * Carries a single CBuildingPro as protobuf field 1, written as a length-prefixed sub-message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"AddBuilding")]
public partial class AddBuilding : IExtensible
{
    public AddBuilding() {}
    

    /// <summary>
    /// Stays null until it is set or read, and a null value is not written, so an AddBuilding with
    /// nothing set and no kept unknown fields encodes to zero bytes.
    /// </summary>
    private CBuildingPro _bd = null;
    [ProtoMember(1, IsRequired = false, Name=@"bd", DataFormat = DataFormat.Default), DefaultValue(null)]
    public CBuildingPro bd
    {
      get { return _bd; }
      set { _bd = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

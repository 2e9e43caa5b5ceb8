/*
 * Declares no fields. With no kept extension data, an instance serializes to an empty byte
 * sequence.
 */
using System;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"AvailableSpaceListReq")]
public partial class AvailableSpaceListReq : IExtensible
{
    public AvailableSpaceListReq() {}
    
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

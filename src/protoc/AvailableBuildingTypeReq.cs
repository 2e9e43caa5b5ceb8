/*
 * Has no fields of its own, so it encodes to zero bytes unless unknown fields from an earlier read
 * were kept in its extension object.
 */
using System;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"AvailableBuildingTypeReq")]
public partial class AvailableBuildingTypeReq : IExtensible
{
    public AvailableBuildingTypeReq() {}
    
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

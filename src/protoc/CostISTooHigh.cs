/*
 * Has no declared fields. It is an empty protobuf message whose only content can be kept unknown
 * fields.
 */
using System;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"CostISTooHigh")]
public partial class CostISTooHigh : IExtensible
{
    public CostISTooHigh() {}
    
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

/*
 * Has no fields. With no extension data kept, its encoded form is an empty byte sequence.
 */
using System;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"TryJoinBattleWarAgainReq")]
public partial class TryJoinBattleWarAgainReq : IExtensible
{
    public TryJoinBattleWarAgainReq() {}
    
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

/*
 * Declares no fields and encodes to nothing unless extension data was kept.
 */
using System;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"JoinLianMengTattleReq")]
public partial class JoinLianMengTattleReq : IExtensible
{
    public JoinLianMengTattleReq() {}
    
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

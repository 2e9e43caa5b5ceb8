/*
 * Carries one int, queueid, as protobuf field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"JoinBattleWarStartReq")]
public partial class JoinBattleWarStartReq : IExtensible
{
    public JoinBattleWarStartReq() {}
    

    /// <summary>
    /// A varint that is only written when it is non-zero. A request with queueid 0 encodes to zero
    /// bytes.
    /// </summary>
    private int _queueid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"queueid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int queueid
    {
      get { return _queueid; }
      set { _queueid = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

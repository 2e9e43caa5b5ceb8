/*
 * Two int fields, masterid and unionid, tagged 1 and 2. Each is sent as a varint unless it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"JoinBattleReq")]
public partial class JoinBattleReq : IExtensible
{
    public JoinBattleReq() {}
    

    /// <summary>
    /// A negative value encodes as a ten-byte varint, because this field uses two's-complement
    /// varint encoding rather than zigzag.
    /// </summary>
    private int _masterid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"masterid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int masterid
    {
      get { return _masterid; }
      set { _masterid = value; }
    }

    /// <summary>
    /// Left out of the output when it is 0, so a receiver can't distinguish 0 from an absent
    /// unionid.
    /// </summary>
    private int _unionid = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"unionid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int unionid
    {
      get { return _unionid; }
      set { _unionid = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

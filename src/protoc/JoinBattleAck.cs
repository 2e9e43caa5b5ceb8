/*
 * Pairs an int masterid with an int err_no in fields 1 and 2. Both are varints, omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"JoinBattleAck")]
public partial class JoinBattleAck : IExtensible
{
    public JoinBattleAck() {}
    

    /// <summary>
    /// This uses the same tag 1 and the same int type as JoinBattleReq.masterid.
    /// </summary>
    private int _masterid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"masterid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int masterid
    {
      get { return _masterid; }
      set { _masterid = value; }
    }

    /// <summary>
    /// Reads as 0 whenever the sender left it out, because 0 is both the initializer and the value
    /// that is not written.
    /// </summary>
    private int _err_no = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"err_no", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

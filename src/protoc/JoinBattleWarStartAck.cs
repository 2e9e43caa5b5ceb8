/*
 * Holds three int fields: queueid, err_no and remainder_time, tagged 1 to 3. Each is a varint that
 * is skipped when it is 0, and a missing field reads back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"JoinBattleWarStartAck")]
public partial class JoinBattleWarStartAck : IExtensible
{
    public JoinBattleWarStartAck() {}
    

    /// <summary>
    /// Tag 1 here matches the tag of queueid in JoinBattleWarStartReq, and both use the int varint
    /// encoding.
    /// </summary>
    private int _queueid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"queueid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int queueid
    {
      get { return _queueid; }
      set { _queueid = value; }
    }

    private int _err_no = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"err_no", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }

    /// <summary>
    /// Named the same as BattleBuffer.remainder_time, but it sits at tag 3 here. As elsewhere, 0 is
    /// not transmitted, and a negative value takes ten bytes.
    /// </summary>
    private int _remainder_time = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"remainder_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int remainder_time
    {
      get { return _remainder_time; }
      set { _remainder_time = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

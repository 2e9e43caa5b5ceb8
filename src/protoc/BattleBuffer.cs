/*
 * Four int values tagged 1 to 4 make up this protobuf message. Each is encoded as a varint and is
 * left out when it equals 0, so a reader treats a missing field as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"BattleBuffer")]
public partial class BattleBuffer : IExtensible
{
    public BattleBuffer() {}
    

    /// <summary>
    /// Negative numbers still round-trip, but int with two's-complement varint encoding takes ten
    /// bytes for any negative value, for example -1, where 1 takes one byte.
    /// </summary>
    private int _bufferid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"bufferid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int bufferid
    {
      get { return _bufferid; }
      set { _bufferid = value; }
    }

    private int _addcount = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"addcount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int addcount
    {
      get { return _addcount; }
      set { _addcount = value; }
    }

    /// <summary>
    /// Read back as 0 when the sender left it out or sent 0; the two cases can't be told apart on
    /// the wire.
    /// </summary>
    private int _remainder_time = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"remainder_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int remainder_time
    {
      get { return _remainder_time; }
      set { _remainder_time = value; }
    }

    private int _effect_vale = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"effect_vale", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int effect_vale
    {
      get { return _effect_vale; }
      set { _effect_vale = value; }
    }

  /// <summary>
  /// Keeps fields whose tags this class does not declare, so they are written out again on the next
  /// serialize; the store is created only when asked with createIfMissing true.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

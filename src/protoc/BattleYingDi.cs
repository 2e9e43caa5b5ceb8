/*
 * Five int fields, tagged 1 to 5, form this protobuf message, ending with an X and Y pair. Each is
 * a varint that is dropped from the output when it is 0, so a zero coordinate and an absent one
 * read back the same.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"BattleYingDi")]
public partial class BattleYingDi : IExtensible
{
    public BattleYingDi() {}
    

    private int _yingdiid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"yingdiid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int yingdiid
    {
      get { return _yingdiid; }
      set { _yingdiid = value; }
    }

    private int _masterid = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"masterid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int masterid
    {
      get { return _masterid; }
      set { _masterid = value; }
    }

    private int _armqueueid = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"armqueueid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int armqueueid
    {
      get { return _armqueueid; }
      set { _armqueueid = value; }
    }

    /// <summary>
    /// X and Y are ordinary int varints. A coordinate such as -5 still decodes correctly but takes
    /// ten bytes, and 0 is not sent at all.
    /// </summary>
    private int _X = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"X", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int X
    {
      get { return _X; }
      set { _X = value; }
    }

    private int _Y = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"Y", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int Y
    {
      get { return _Y; }
      set { _Y = value; }
    }

  /// <summary>
  /// Holds any fields with undeclared tags so they survive a read followed by a write; only created
  /// when requested with createIfMissing true.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

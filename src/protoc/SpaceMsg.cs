/*
 * Describes one position with a SpaceStatus, a Cond and a uint, in protobuf fields 1 to 4. Each
 * field is skipped when it equals its default, and a reader fills missing fields from the same
 * defaults. Lists of these are carried by AvailableSpaceListAck, and ChaiChuBuildingAck carries a
 * single one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"SpaceMsg")]
public partial class SpaceMsg : IExtensible
{
    public SpaceMsg() {}
    

    private uint _pos = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// Defaults to CanNotUsed. A space with that status sends no field 2, and a reader that finds
    /// no field 2 reads CanNotUsed.
    /// </summary>
    private SpaceStatus _status = SpaceStatus.CanNotUsed;
    [ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement), DefaultValue(SpaceStatus.CanNotUsed)]
    public SpaceStatus status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Defaults to Cond.Vip, so condition is only written when it is some other member. The enum is
    /// encoded as the varint of its numeric value.
    /// </summary>
    private Cond _condition = Cond.Vip;
    [ProtoMember(3, IsRequired = false, Name=@"condition", DataFormat = DataFormat.TwosComplement), DefaultValue(Cond.Vip)]
    public Cond condition
    {
      get { return _condition; }
      set { _condition = value; }
    }

    /// <summary>
    /// A uint varint, dropped when it is 0.
    /// </summary>
    private uint _conditionValue = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"conditionValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint conditionValue
    {
      get { return _conditionValue; }
      set { _conditionValue = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

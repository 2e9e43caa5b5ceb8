/*
 * Describes one BUILDING_KIND together with three uint amounts, in protobuf fields 1 to 4. Each
 * field is omitted when it equals its default, so a reader falls back on the same defaults. Lists
 * of these are carried in AvailableBuildingTypeAck.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"BuilingMsg")]
public partial class BuilingMsg : IExtensible
{
    public BuilingMsg() {}
    

    /// <summary>
    /// The default is e_building_zhu_dian rather than numeric 0. A message that leaves kind out
    /// decodes as that member, and when kind already equals it, the field is not sent. The enum is
    /// written as a varint of its numeric value.
    /// </summary>
    private BUILDING_KIND _kind = BUILDING_KIND.e_building_zhu_dian;
    [ProtoMember(1, IsRequired = false, Name=@"kind", DataFormat = DataFormat.TwosComplement), DefaultValue(BUILDING_KIND.e_building_zhu_dian)]
    public BUILDING_KIND kind
    {
      get { return _kind; }
      set { _kind = value; }
    }

    /// <summary>
    /// costGold, costTime and ruinGold are all uint varints that are skipped when they are 0.
    /// </summary>
    private uint _costGold = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"costGold", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint costGold
    {
      get { return _costGold; }
      set { _costGold = value; }
    }

    private uint _costTime = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"costTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint costTime
    {
      get { return _costTime; }
      set { _costTime = value; }
    }

    private uint _ruinGold = default(uint);
    [ProtoMember(4, IsRequired = false, Name=@"ruinGold", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
    public uint ruinGold
    {
      get { return _ruinGold; }
      set { _ruinGold = value; }
    }

  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

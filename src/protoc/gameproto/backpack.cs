/*
 * Defines protobuf-net message contracts for item, card, player and arm records, plus small
 * wrapper messages that carry them as additions, updates, count changes or removals. goods_base is
 * the shared header: CardItem and NormalItem each embed it at tag 1, and the Add/Update wrappers
 * in turn embed those records. ArmRecord travels inside AddArm, while DelArm,
 * UpdateArmBingLizhiNtf and the two *Number messages carry only a ulong key with a few scalars.
 * The types share no state and need no call order. Each one keeps its own extension store so that
 * fields with unknown tags survive a decode and re-encode.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace protoc.gameproto
{
#region messages

/// <summary>
/// Five optional varint scalars at tags 1–5. Each has a DefaultValue of zero, so protobuf-net does
/// not write a field that holds zero. A receiver therefore cannot tell an explicit zero from an
/// absent field; both decode as 0. Tag numbers, not property names, identify fields on the wire, so
/// changing a tag breaks interop with peers that use the old number.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"goods_base")]
public class goods_base : pb::IExtensible
{
  public goods_base() {}
  
  /// <summary>
  /// ulong varint: small ids take one byte, and values near 2^64 take up to ten bytes. The other
  /// ulong keys in this namespace use the same type, so they can be compared without conversion.
  /// </summary>
  private ulong _qwID;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qwID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwID
  {
    get { return _qwID; }
    set { _qwID = value; }
  }
  private uint _goods_kind;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint goods_kind
  {
    get { return _goods_kind; }
    set { _goods_kind = value; }
  }
  private uint _goods_id;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint goods_id
  {
    get { return _goods_id; }
    set { _goods_id = value; }
  }
  /// <summary>
  /// uint varint: 1 encodes as one byte, 300 as the two bytes 0xAC 0x02, and 0 is not written at
  /// all because it equals the default.
  /// </summary>
  private uint _number;
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint number
  {
    get { return _number; }
    set { _number = value; }
  }
  private uint _bind;
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint bind
  {
    get { return _bind; }
    set { _bind = value; }
  }
  /// <summary>
  /// Holds data for tags this class does not declare, collected during deserialization so it is
  /// written back out on re-serialization. It stays null until the helper below assigns it.
  /// </summary>
  private pb::IExtension extensionObject;
  /// <summary>
  /// Passes the field by ref so the protobuf-net helper can create and store the extension lazily.
  /// With createIfMissing false and nothing stored, the caller can receive null.
  /// </summary>
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// A card is the shared goods_base header, sent as a length-delimited sub-message, plus two signed
/// scalars. Wrappers pass this whole record when a card is added or fully replaced.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardItem")]
public class CardItem : pb::IExtensible
{
  public CardItem() {}
  
  private protoc.gameproto.goods_base _base;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public protoc.gameproto.goods_base @base
  {
    get { return _base; }
    set { _base = value; }
  }
  /// <summary>
  /// Signed int written as plain two's-complement varint, not zigzag. A negative star such as -1
  /// costs ten bytes, while 0 costs nothing because it matches the default.
  /// </summary>
  private int _card_star = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int card_star
  {
    get { return _card_star; }
    set { _card_star = value; }
  }
  /// <summary>
  /// Same encoding as card_star, so negative levels are legal on the wire but expensive.
  /// </summary>
  private int _card_level = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"card_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int card_level
  {
    get { return _card_level; }
    set { _card_level = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NormalItem")]
public class NormalItem : pb::IExtensible
{
  public NormalItem() {}
  
  /// <summary>
  /// Null by default and omitted from the output while null. Readers must handle a missing header.
  /// </summary>
  private protoc.gameproto.goods_base _base;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public protoc.gameproto.goods_base @base
  {
    get { return _base; }
    set { _base = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Wraps a complete CardItem under tag 1, giving the receiver the full header, star and level in
/// one message.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddCardItem")]
public class AddCardItem : pb::IExtensible
{
  public AddCardItem() {}
  
  private protoc.gameproto.CardItem _card;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public protoc.gameproto.CardItem card
  {
    get { return _card; }
    set { _card = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Sends just a key and a count instead of a full CardItem. card_id has the same ulong type as
/// goods_base.qwID. A count of 0 is never written, so decoding yields 0 whether the sender sent
/// zero or nothing.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateCardItemNumber")]
public class UpdateCardItemNumber : pb::IExtensible
{
  public UpdateCardItemNumber() {}
  
  private ulong _card_id;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong card_id
  {
    get { return _card_id; }
    set { _card_id = value; }
  }
  /// <summary>
  /// uint, so the count cannot be negative. A sender that wants a change of -2 must send the
  /// resulting absolute count instead.
  /// </summary>
  private uint _card_number;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint card_number
  {
    get { return _card_number; }
    set { _card_number = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same shape and tag as AddCardItem. The two are told apart only by which message type is used,
/// not by anything in the payload.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateCardItem")]
public class UpdateCardItem : pb::IExtensible
{
  public UpdateCardItem() {}
  
  private protoc.gameproto.CardItem _card;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public protoc.gameproto.CardItem card
  {
    get { return _card; }
    set { _card = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// The property is named card but holds a NormalItem. The binary encoding depends only on tag 1 and
/// the type, so renaming the C# property would affect callers, not the wire format.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateNormalItem")]
public class UpdateNormalItem : pb::IExtensible
{
  public UpdateNormalItem() {}
  
  private protoc.gameproto.NormalItem _card;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public protoc.gameproto.NormalItem card
  {
    get { return _card; }
    set { _card = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Counterpart of AddCardItem for plain items; here the NormalItem sits under a property named item
/// at tag 1.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddNormalItem")]
public class AddNormalItem : pb::IExtensible
{
  public AddNormalItem() {}
  
  private protoc.gameproto.NormalItem _item;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public protoc.gameproto.NormalItem item
  {
    get { return _item; }
    set { _item = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Mirrors UpdateCardItemNumber for plain items: a ulong key plus a uint count, and a zero count is
/// omitted on write.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateNormalItemNumber")]
public class UpdateNormalItemNumber : pb::IExtensible
{
  public UpdateNormalItemNumber() {}
  
  private ulong _item_id;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong item_id
  {
    get { return _item_id; }
    set { _item_id = value; }
  }
  private uint _item_number;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint item_number
  {
    get { return _item_number; }
    set { _item_number = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  /// <summary>
  /// Player snapshot with twenty optional fields at tags 1–20: uints, signed ints, one string and
  /// two nested messages (tags 13 and 17). Every initializer matches its DefaultValue and nested
  /// fields start null. As a result, a freshly constructed PlayerBaseData serializes to zero bytes,
  /// and a decoded message sets only the fields that were present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerBaseData")]
  public class PlayerBaseData : pb::IExtensible
  {
    public PlayerBaseData() {}
    
    /// <summary>
    /// Keep each initializer equal to its DefaultValue attribute. If they diverge, a value equal to
    /// the attribute is skipped on write, and the receiver then keeps its own initializer instead
    /// of the value that was actually sent.
    /// </summary>
    private uint _exp = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private uint _gold = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private uint _food = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"food", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint food
    {
      get { return _food; }
      set { _food = value; }
    }
    private uint _maxfood = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxfood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint maxfood
    {
      get { return _maxfood; }
      set { _maxfood = value; }
    }
    private uint _np = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"np", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint np
    {
      get { return _np; }
      set { _np = value; }
    }
    /// <summary>
    /// String field, length-delimited on the wire. A name equal to the declared default is not
    /// written, and a missing tag 6 leaves the initializer value in place.
    /// </summary>
    private string _playername = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playername
    {
      get { return _playername; }
      set { _playername = value; }
    }
    private uint _head_pic_id = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"head_pic_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint head_pic_id
    {
      get { return _head_pic_id; }
      set { _head_pic_id = value; }
    }
    private uint _curcity = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"curcity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint curcity
    {
      get { return _curcity; }
      set { _curcity = value; }
    }
    private uint _title_id = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint title_id
    {
      get { return _title_id; }
      set { _title_id = value; }
    }
    /// <summary>
    /// Same name as UpdateYuanBao.yuan_bao, but this one is tag 10. Tags are scoped per message, so
    /// the two do not clash.
    /// </summary>
    private uint _yuan_bao = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"yuan_bao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint yuan_bao
    {
      get { return _yuan_bao; }
      set { _yuan_bao = value; }
    }
    private uint _chenjiudiansum = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"chenjiudiansum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chenjiudiansum
    {
      get { return _chenjiudiansum; }
      set { _chenjiudiansum = value; }
    }
    private uint _vip_level = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    /// <summary>
    /// Nested message at tag 13. It is omitted while null, and reading into an instance whose war
    /// is already set merges the incoming fields into it rather than replacing the object.
    /// </summary>
    private protoc.gameproto.WarRecord _war = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"war", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public protoc.gameproto.WarRecord war
    {
      get { return _war; }
      set { _war = value; }
    }
    private uint _binglizhi = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint binglizhi
    {
      get { return _binglizhi; }
      set { _binglizhi = value; }
    }
    private uint _maxbinglizhi = default(uint);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"maxbinglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint maxbinglizhi
    {
      get { return _maxbinglizhi; }
      set { _maxbinglizhi = value; }
    }
    /// <summary>
    /// Signed varint like the other int fields here: 0 is free, small positive values take one
    /// byte, and any negative value takes ten.
    /// </summary>
    private int _gmlevel = default(int);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"gmlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gmlevel
    {
      get { return _gmlevel; }
      set { _gmlevel = value; }
    }
    /// <summary>
    /// Second nested message, at tag 17. Like war, it is skipped while null, so consumers must
    /// null-check it after decoding.
    /// </summary>
    private protoc.gameproto.SelfLianMengData _lianmeng = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"lianmeng", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public protoc.gameproto.SelfLianMengData lianmeng
    {
      get { return _lianmeng; }
      set { _lianmeng = value; }
    }
    /// <summary>
    /// jingPo, yaoHun and quhao are signed ints at tags 18–20, unlike the uint scalars before them,
    /// so they can carry negative values.
    /// </summary>
    private int _jingPo = default(int);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"jingPo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jingPo
    {
      get { return _jingPo; }
      set { _jingPo = value; }
    }
    private int _yaoHun = default(int);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"yaoHun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int yaoHun
    {
      get { return _yaoHun; }
      set { _yaoHun = value; }
    }
    private int _quhao = default(int);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"quhao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quhao
    {
      get { return _quhao; }
      set { _quhao = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

/// <summary>
/// Carries one uint at tag 1. A value of 0 matches the default and is not written, so such a
/// message encodes as zero bytes and decodes back to 0.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateYuanBao")]
public class UpdateYuanBao : pb::IExtensible
{
  public UpdateYuanBao() {}
  
  private uint _yuan_bao = default(uint);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"yuan_bao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint yuan_bao
  {
    get { return _yuan_bao; }
    set { _yuan_bao = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Arm record with twenty-six fields at tags 1–26. All are optional scalars except the repeated
/// skills list at tag 16 and the enum position at tag 3. It reaches the peer whole inside AddArm.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmRecord")]
public class ArmRecord : pb::IExtensible
{
  public ArmRecord() {}
  
  /// <summary>
  /// ulong key of the same type as DelArm.id and UpdateArmBingLizhiNtf.qwid, so values can be
  /// compared or copied between them directly.
  /// </summary>
  private ulong _qwid = default(ulong);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qwid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwid
  {
    get { return _qwid; }
    set { _qwid = value; }
  }
  /// <summary>
  /// uint here, whereas UpdateCardItemNumber.card_id and goods_base.qwID are ulong. Copying a ulong
  /// into this field needs an explicit cast, which drops the high 32 bits.
  /// </summary>
  private uint _card_id = default(uint);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint card_id
  {
    get { return _card_id; }
    set { _card_id = value; }
  }
  /// <summary>
  /// Enum sent as a varint of its numeric value. When position equals e_arm_in_group it is not
  /// written. The field has no initializer, so an instance that never receives tag 3 holds the
  /// enum's zero value.
  /// </summary>
  private protoc.gameproto.ARM_POSITION _position;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(protoc.gameproto.ARM_POSITION.e_arm_in_group)]
  public protoc.gameproto.ARM_POSITION position
  {
    get { return _position; }
    set { _position = value; }
  }
  private uint _xiu_lian_dian = default(uint);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"xiu_lian_dian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint xiu_lian_dian
  {
    get { return _xiu_lian_dian; }
    set { _xiu_lian_dian = value; }
  }
  private uint _wu = default(uint);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"wu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint wu
  {
    get { return _wu; }
    set { _wu = value; }
  }
  private uint _fang = default(uint);
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint fang
  {
    get { return _fang; }
    set { _fang = value; }
  }
  private uint _minjie = default(uint);
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"minjie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint minjie
  {
    get { return _minjie; }
    set { _minjie = value; }
  }
  private uint _zhi = default(uint);
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"zhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint zhi
  {
    get { return _zhi; }
    set { _zhi = value; }
  }
  private uint _ren = default(uint);
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ren", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint ren
  {
    get { return _ren; }
    set { _ren = value; }
  }
  /// <summary>
  /// Tags 10–14 are separate uint fields from the unsuffixed ones at 5–9. Nothing here links or
  /// bounds a value against its *_level field.
  /// </summary>
  private uint _wu_level = default(uint);
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"wu_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint wu_level
  {
    get { return _wu_level; }
    set { _wu_level = value; }
  }
  private uint _fang_level = default(uint);
  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"fang_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint fang_level
  {
    get { return _fang_level; }
    set { _fang_level = value; }
  }
  private uint _minjie_level = default(uint);
  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"minjie_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint minjie_level
  {
    get { return _minjie_level; }
    set { _minjie_level = value; }
  }
  private uint _zhi_level = default(uint);
  [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"zhi_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint zhi_level
  {
    get { return _zhi_level; }
    set { _zhi_level = value; }
  }
  private uint _ren_level = default(uint);
  [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ren_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint ren_level
  {
    get { return _ren_level; }
    set { _ren_level = value; }
  }
  private uint _exploit = default(uint);
  [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"exploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint exploit
  {
    get { return _exploit; }
    set { _exploit = value; }
  }
  /// <summary>
  /// Repeated field without packing, so each entry is written with its own tag and an empty list
  /// writes nothing. The list is readonly with no setter, so protobuf-net adds decoded entries to
  /// the existing list. Deserializing into an instance that already holds skills appends rather
  /// than replaces; clear it first when reusing an instance.
  /// </summary>
  private readonly scg::List<uint> _skills = new scg::List<uint>();
  [global::ProtoBuf.ProtoMember(16, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public scg::List<uint> skills
  {
    get { return _skills; }
  }
  
  private uint _cur_new_skill = default(uint);
  [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"cur_new_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint cur_new_skill
  {
    get { return _cur_new_skill; }
    set { _cur_new_skill = value; }
  }
  private uint _official_id = default(uint);
  [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"official_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint official_id
  {
    get { return _official_id; }
    set { _official_id = value; }
  }
  /// <summary>
  /// Tags 19 and 20 hold the same pair that UpdateArmBingLizhiNtf sends at tags 2 and 3, so
  /// updating one arm does not need a full ArmRecord.
  /// </summary>
  private uint _binglizhi = default(uint);
  [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint binglizhi
  {
    get { return _binglizhi; }
    set { _binglizhi = value; }
  }
  private uint _max_binglizhi = default(uint);
  [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"max_binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint max_binglizhi
  {
    get { return _max_binglizhi; }
    set { _max_binglizhi = value; }
  }
  /// <summary>
  /// Declared int, not bool, so any integer can arrive. Only 0, the default, is omitted on write.
  /// </summary>
  private int _is_in_hurt = default(int);
  [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"is_in_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int is_in_hurt
  {
    get { return _is_in_hurt; }
    set { _is_in_hurt = value; }
  }
  /// <summary>
  /// int here, but goods_base.bind is uint. Assigning one to the other needs a cast, and negative
  /// values do not survive that cast unchanged.
  /// </summary>
  private int _bind = default(int);
  [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int bind
  {
    get { return _bind; }
    set { _bind = value; }
  }
  /// <summary>
  /// Signed int: a negative index is legal on the wire but costs ten bytes, and 0 is
  /// indistinguishable from an absent field.
  /// </summary>
  private int _idx_inpkg = default(int);
  [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"idx_inpkg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int idx_inpkg
  {
    get { return _idx_inpkg; }
    set { _idx_inpkg = value; }
  }
  private uint _level = default(uint);
  [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint level
  {
    get { return _level; }
    set { _level = value; }
  }
  private uint _xin = default(uint);
  [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"xin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint xin
  {
    get { return _xin; }
    set { _xin = value; }
  }
  private uint _exp = default(uint);
  [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint exp
  {
    get { return _exp; }
    set { _exp = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Carries an arm key plus the binglizhi/max pair that ArmRecord holds at tags 19 and 20, here
/// renumbered to 2 and 3. Tags are per message, so the two layouts do not need to match.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateArmBingLizhiNtf")]
public class UpdateArmBingLizhiNtf : pb::IExtensible
{
  public UpdateArmBingLizhiNtf() {}
  
  private ulong _qwid = default(ulong);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qwid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong qwid
  {
    get { return _qwid; }
    set { _qwid = value; }
  }
  private uint _binglizhi = default(uint);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint binglizhi
  {
    get { return _binglizhi; }
    set { _binglizhi = value; }
  }
  private uint _max_binglizhi = default(uint);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max_binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint max_binglizhi
  {
    get { return _max_binglizhi; }
    set { _max_binglizhi = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Wraps a complete ArmRecord at tag 1. A null arm is omitted, leaving an empty message.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddArm")]
public class AddArm : pb::IExtensible
{
  public AddArm() {}
  
  private protoc.gameproto.ArmRecord _arm;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arm", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public protoc.gameproto.ArmRecord arm
  {
    get { return _arm; }
    set { _arm = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Removal carries only the ulong key. An id of 0 is not written, so such a message encodes to zero
/// bytes and decodes with id 0.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelArm")]
public class DelArm : pb::IExtensible
{
  public DelArm() {}
  
  private ulong _id;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong id
  {
    get { return _id; }
    set { _id = value; }
  }
  private pb::IExtension extensionObject;
  pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
    { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

#endregion
}
#endregion

#pragma warning restore 1591, 0612

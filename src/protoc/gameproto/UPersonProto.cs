/*
 * Declares plain data classes that protobuf-net converts to and from protocol buffer bytes. They
 * hold no logic beyond property storage. Each property is bound to a fixed field number by
 * ProtoMember. That number, not the property name or declaration order, is what goes on the wire,
 * so renumbering breaks compatibility with any peer. Three classes nest: a
 * GetShangChengGoodsListAck holds LabelShangChengGoods entries, and each of those holds
 * ShangChengGoods rows. Every class implements IExtensible, so fields with numbers it does not
 * declare are kept and written back out rather than dropped.
 */
namespace protoc.gameproto {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;

  /// <summary>
  /// One priced row in the listing. Every field is optional and varint-encoded, and a field holding
  /// its DefaultValue of zero is left off the wire. A reader therefore cannot tell an explicit zero
  /// from a missing field.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ShangChengGoods")]
  public class ShangChengGoods : IExtensible
  {
    /// <summary>
    /// Field 1 is written as key byte 0x08 followed by the varint value. For example, id = 300
    /// becomes 08 AC 02, and id = 0 writes nothing at all.
    /// </summary>
    private uint _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _kind;
    [DefaultValue(default(uint))]
    [ProtoMember(2, IsRequired = false, Name=@"kind", DataFormat = DataFormat.TwosComplement)]
    public uint kind
    {
      get { return _kind; }
      set { _kind = value; }
    }
    /// <summary>
    /// price (field 3) and price_1 (field 4) are independent values. Each is omitted when zero, so
    /// a row with both at zero has neither on the wire.
    /// </summary>
    private uint _price;
    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = DataFormat.TwosComplement)]
    public uint price
    {
      get { return _price; }
      set { _price = value; }
    }
    private uint _price_1;
    [DefaultValue(default(uint))]
    [ProtoMember(4, IsRequired = false, Name=@"price_1", DataFormat = DataFormat.TwosComplement)]
    public uint price_1
    {
      get { return _price_1; }
      set { _price_1 = value; }
    }
    /// <summary>
    /// TwosComplement means plain varint rather than ZigZag. A negative end_time is sign-extended
    /// and always takes 10 bytes, while small positive values take one or two.
    /// </summary>
    private long _end_time;
    [ProtoMember(5, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// Signed ints use the same plain varint rule. limit_number = -1 costs 10 bytes on the wire,
    /// while 0 costs nothing because it equals the DefaultValue.
    /// </summary>
    private int _limit_number;
    [ProtoMember(6, IsRequired = false, Name=@"limit_number", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int limit_number
    {
      get { return _limit_number; }
      set { _limit_number = value; }
    }
    /// <summary>
    /// sell_type and percent are plain signed values with no range check here. Any int, including
    /// negative or above 100, is stored and sent as is.
    /// </summary>
    private int _sell_type;
    [ProtoMember(7, IsRequired = false, Name=@"sell_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sell_type
    {
      get { return _sell_type; }
      set { _sell_type = value; }
    }
    private int _percent;
    [ProtoMember(8, IsRequired = false, Name=@"percent", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int percent
    {
      get { return _percent; }
      set { _percent = value; }
    }
    /// <summary>
    /// Holds the raw bytes of any fields this class does not declare. It stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Hands the shared field to protobuf-net's Extensible helper by ref, so the helper can create
    /// the store on first use and reuse it afterwards.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Groups goods rows under one text label. Field 2 repeats once per row, so the list is rebuilt
  /// in the order the rows appear in the bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LabelShangChengGoods")]
  public class LabelShangChengGoods : IExtensible
  {
    /// <summary>
    /// Starts as "", which matches the DefaultValue, so an empty label is not written. A reader
    /// that finds no field 1 keeps this initial value.
    /// </summary>
    private string _label_name = "";
    [ProtoMember(1, IsRequired = false, Name=@"label_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string label_name
    {
      get { return _label_name; }
      set { _label_name = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so callers add to it instead of replacing it, and it
    /// is never null after construction. Each row is written as its own length-delimited record
    /// with key 0x12. Deserializing into an existing instance appends to whatever rows are already
    /// there.
    /// </summary>
    private readonly List<ShangChengGoods> _sellgoodslist = new List<ShangChengGoods>();
    [ProtoMember(2, Name=@"sellgoodslist", DataFormat = DataFormat.Default)]
    public List<ShangChengGoods> sellgoodslist
    {
      get { return _sellgoodslist; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Top of the three-level nesting: shop_id plus a list of labels, each carrying its own goods
  /// rows.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetShangChengGoodsListAck")]
  public class GetShangChengGoodsListAck : IExtensible
  {
    /// <summary>
    /// shop_id = 0 is omitted, so an ack with shop id 0 and no labels serializes to zero bytes.
    /// </summary>
    private uint _shop_id;
    [ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    /// <summary>
    /// Same append-only list pattern as the goods list. Labels keep their wire order, and duplicate
    /// label names are not merged.
    /// </summary>
    private readonly List<LabelShangChengGoods> _labels = new List<LabelShangChengGoods>();
    [ProtoMember(2, Name=@"labels", DataFormat = DataFormat.Default)]
    public List<LabelShangChengGoods> labels
    {
      get { return _labels; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Declares no fields. An instance encodes to an empty byte array unless it carries unknown
  /// fields in its extension store.
  /// </summary>
  [Serializable, ProtoContract(Name=@"GetShangChengGoodsListReq")]
  public class GetShangChengGoodsListReq : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Two independent signed counters. Nothing here ties cur_count to max_count, so cur_count may
  /// exceed max_count or be negative.
  /// </summary>
  [Serializable, ProtoContract(Name=@"JinRiBuChongCiShu")]
  public class JinRiBuChongCiShu : IExtensible
  {
    private int _cur_count;
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"cur_count", DataFormat = DataFormat.TwosComplement)]
    public int cur_count
    {
      get { return _cur_count; }
      set { _cur_count = value; }
    }
    private int _max_count;
    [ProtoMember(2, IsRequired = false, Name=@"max_count", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int max_count
    {
      get { return _max_count; }
      set { _max_count = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries an integer id, a button layout enum, an integer result, two strings and three spare
  /// numeric slots. All of them are optional.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CommonDialog")]
  public class CommonDialog : IExtensible
  {
    private int _dlg_id;
    [ProtoMember(1, IsRequired = false, Name=@"dlg_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int dlg_id
    {
      get { return _dlg_id; }
      set { _dlg_id = value; }
    }
    /// <summary>
    /// The initializer equals the DefaultValue, so an E_ONLY_OK_BTN layout is never written. A
    /// reader that sees no field 2 still ends up with E_ONLY_OK_BTN. Enum values go on the wire as
    /// varints of their underlying number.
    /// </summary>
    private CommonDialogType _dlg_type = CommonDialogType.E_ONLY_OK_BTN;
    [ProtoMember(2, IsRequired = false, Name=@"dlg_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(CommonDialogType.E_ONLY_OK_BTN)]
    public CommonDialogType dlg_type
    {
      get { return _dlg_type; }
      set { _dlg_type = value; }
    }
    private int _dlg_return;
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"dlg_return", DataFormat = DataFormat.TwosComplement)]
    public int dlg_return
    {
      get { return _dlg_return; }
      set { _dlg_return = value; }
    }
    /// <summary>
    /// output_text and input_text are length-delimited UTF-8 strings. Each starts as "" and is
    /// skipped when empty.
    /// </summary>
    private string _output_text = "";
    [ProtoMember(4, IsRequired = false, Name=@"output_text", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string output_text
    {
      get { return _output_text; }
      set { _output_text = value; }
    }
    private string _input_text = "";
    [ProtoMember(5, IsRequired = false, Name=@"input_text", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string input_text
    {
      get { return _input_text; }
      set { _input_text = value; }
    }
    /// <summary>
    /// r32_1 and r32_2 are signed ints at fields 6 and 7. As with other signed fields, negative
    /// values take 10 bytes.
    /// </summary>
    private int _r32_1;
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"r32_1", DataFormat = DataFormat.TwosComplement)]
    public int r32_1
    {
      get { return _r32_1; }
      set { _r32_1 = value; }
    }
    private int _r32_2;
    [ProtoMember(7, IsRequired = false, Name=@"r32_2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int r32_2
    {
      get { return _r32_2; }
      set { _r32_2 = value; }
    }
    /// <summary>
    /// Unsigned 64-bit varint: values below 128 take one byte, and values at or above 2^63 take the
    /// maximum of 10.
    /// </summary>
    private ulong _r64_1;
    [DefaultValue(default(ulong))]
    [ProtoMember(8, IsRequired = false, Name=@"r64_1", DataFormat = DataFormat.TwosComplement)]
    public ulong r64_1
    {
      get { return _r64_1; }
      set { _r64_1 = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Four optional fields plus an item_id at tag 3. error_no sits in the same message as the other
  /// fields, so one type carries both the inputs and a result code.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UseItemClearBuildingCD")]
  public class UseItemClearBuildingCD : IExtensible
  {
    /// <summary>
    /// Initialized to e_building_zhu_dian to match its DefaultValue. A message without field 1
    /// therefore reads back as that kind, not as an unset marker.
    /// </summary>
    private BUILDING_KIND _bd = BUILDING_KIND.e_building_zhu_dian;
    [ProtoMember(1, IsRequired = false, Name=@"bd", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(BUILDING_KIND.e_building_zhu_dian)]
    public BUILDING_KIND bd
    {
      get { return _bd; }
      set { _bd = value; }
    }

    private int _bd_level;
    [ProtoMember(2, IsRequired = false, Name=@"bd_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int bd_level
    {
      get { return _bd_level; }
      set { _bd_level = value; }
    }

    /// <summary>
    /// A 64-bit id at tag 3. The currency variant below puts cost, a 32-bit int, at that same tag,
    /// so bytes of one message type do not carry the same meaning when parsed as the other.
    /// </summary>
    private ulong _item_id;
    [DefaultValue(default(ulong))]
    [ProtoMember(3, IsRequired = false, Name=@"item_id", DataFormat = DataFormat.TwosComplement)]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    /// <summary>
    /// Zero is omitted, so a reply whose error_no is 0 looks the same on the wire as one with no
    /// error_no field.
    /// </summary>
    private int _error_no;
    [ProtoMember(4, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

    private int _pos;
    [ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same bd, bd_level, error_no and pos layout as the item variant. Tag 3 holds cost instead of
  /// item_id, and currency_kind is added at tag 6.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UseYuanBaoClearBuildingCD")]
  public class UseYuanBaoClearBuildingCD : IExtensible
  {
    private BUILDING_KIND _bd = BUILDING_KIND.e_building_zhu_dian;
    [DefaultValue(BUILDING_KIND.e_building_zhu_dian)]
    [ProtoMember(1, IsRequired = false, Name=@"bd", DataFormat = DataFormat.TwosComplement)]
    public BUILDING_KIND bd
    {
      get { return _bd; }
      set { _bd = value; }
    }

    private int _bd_level;
    [ProtoMember(2, IsRequired = false, Name=@"bd_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int bd_level
    {
      get { return _bd_level; }
      set { _bd_level = value; }
    }

    private int _cost;
    [ProtoMember(3, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cost
    {
      get { return _cost; }
      set { _cost = value; }
    }

    private int _error_no;
    [ProtoMember(4, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

    private int _pos;
    [ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// currency_kind is a plain int with no enum attached, so any value passes through unchecked.
    /// </summary>
    private int _currency_kind;
    [ProtoMember(6, IsRequired = false, Name=@"currency_kind", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Uses LEARN_KIND for bd instead of BUILDING_KIND, and arm_id at tag 2 in place of a building
  /// level.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UseYuanBaoClearLearngCD")]
  public class UseYuanBaoClearLearngCD : IExtensible
  {
    private LEARN_KIND _bd;
    /// <summary>
    /// Whether field 1 is written is decided by comparing bd against the DefaultValue attribute,
    /// not against the field's initial value.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"bd", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(LEARN_KIND.e_no_pro)]
    public LEARN_KIND bd
    {
      get { return _bd; }
      set { _bd = value; }
    }

    private ulong _arm_id;
    [DefaultValue(default(ulong))]
    [ProtoMember(2, IsRequired = false, Name=@"arm_id", DataFormat = DataFormat.TwosComplement)]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private int _cost;
    [ProtoMember(3, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cost
    {
      get { return _cost; }
      set { _cost = value; }
    }

    private int _error_no;
    [ProtoMember(4, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

    private int _currency_kind;
    [ProtoMember(5, IsRequired = false, Name=@"currency_kind", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Four fields at tags 1 to 4: arm_id, cost, error_no, currency_kind.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UseYuanBaoClearTreatCD")]
  public class UseYuanBaoClearTreatCD : IExtensible
  {
    private ulong _arm_id;
    [ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private int _cost;
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
    public int cost
    {
      get { return _cost; }
      set { _cost = value; }
    }

    private int _error_no;
    [ProtoMember(3, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

    private int _currency_kind;
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"currency_kind", DataFormat = DataFormat.TwosComplement)]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Field numbers and types match UseYuanBaoClearTreatCD exactly, so bytes written by either class
  /// parse into the other with the same values.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UseYuanBaoClearRepairCD")]
  public class UseYuanBaoClearRepairCD : IExtensible
  {
    private ulong _arm_id;
    [DefaultValue(default(ulong))]
    [ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = DataFormat.TwosComplement)]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private int _cost;
    [ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cost
    {
      get { return _cost; }
      set { _cost = value; }
    }

    private int _error_no;
    [ProtoMember(3, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

    private int _currency_kind;
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"currency_kind", DataFormat = DataFormat.TwosComplement)]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Adds a BUILDING_KIND at tag 1, which moves arm_id, cost, error_no and currency_kind up one tag
  /// compared with the two classes above.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UseYuanBaoClearVisitCD")]
  public class UseYuanBaoClearVisitCD : IExtensible
  {
    /// <summary>
    /// Same initializer and DefaultValue pairing as the other building kinds, so
    /// e_building_zhu_dian is never sent explicitly.
    /// </summary>
    private BUILDING_KIND _bd = BUILDING_KIND.e_building_zhu_dian;
    [DefaultValue(BUILDING_KIND.e_building_zhu_dian)]
    [ProtoMember(1, IsRequired = false, Name=@"bd", DataFormat = DataFormat.TwosComplement)]
    public BUILDING_KIND bd
    {
      get { return _bd; }
      set { _bd = value; }
    }

    private ulong _arm_id;
    [DefaultValue(default(ulong))]
    [ProtoMember(2, IsRequired = false, Name=@"arm_id", DataFormat = DataFormat.TwosComplement)]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private int _cost;
    [ProtoMember(3, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cost
    {
      get { return _cost; }
      set { _cost = value; }
    }

    private int _error_no;
    [ProtoMember(4, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

    private int _currency_kind;
    [ProtoMember(5, IsRequired = false, Name=@"currency_kind", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs an arm id with one skill id. Either value at zero is omitted, so an all-zero instance
  /// encodes to nothing.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CurNewSkillNtf")]
  public class CurNewSkillNtf : IExtensible
  {
    private ulong _arm_id;
    [DefaultValue(default(ulong))]
    [ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = DataFormat.TwosComplement)]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private uint _skill_id;
    [DefaultValue(default(uint))]
    [ProtoMember(2, IsRequired = false, Name=@"skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Tags 1 to 3 carry arm_id, learn_skill_id and forget_skill_id.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LearnNewSkillReq")]
  public class LearnNewSkillReq : IExtensible
  {
    private ulong _arm_id;
    [DefaultValue(default(ulong))]
    [ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = DataFormat.TwosComplement)]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private uint _learn_skill_id;
    [DefaultValue(default(uint))]
    [ProtoMember(2, IsRequired = false, Name=@"learn_skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint learn_skill_id
    {
      get { return _learn_skill_id; }
      set { _learn_skill_id = value; }
    }

    /// <summary>
    /// forget_skill_id = 0 is omitted, so a reader cannot distinguish zero from a missing field 3.
    /// </summary>
    private uint _forget_skill_id;
    [ProtoMember(3, IsRequired = false, Name=@"forget_skill_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint forget_skill_id
    {
      get { return _forget_skill_id; }
      set { _forget_skill_id = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Tags 1 to 3 match LearnNewSkillReq in number and type, with error_no added at tag 4. A
  /// request's bytes therefore parse as an ack with error_no 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LearnNewSkillAck")]
  public class LearnNewSkillAck : IExtensible
  {
    private ulong _arm_id;
    [DefaultValue(default(ulong))]
    [ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = DataFormat.TwosComplement)]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private uint _learn_skill_id;
    [DefaultValue(default(uint))]
    [ProtoMember(2, IsRequired = false, Name=@"learn_skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint learn_skill_id
    {
      get { return _learn_skill_id; }
      set { _learn_skill_id = value; }
    }

    private uint _forget_skill_id;
    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"forget_skill_id", DataFormat = DataFormat.TwosComplement)]
    public uint forget_skill_id
    {
      get { return _forget_skill_id; }
      set { _forget_skill_id = value; }
    }

    private int _error_no;
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"error_no", DataFormat = DataFormat.TwosComplement)]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// An arm id followed by a list of skill ids.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateArmSkill")]
  public class UpdateArmSkill : IExtensible
  {
    private ulong _arm_id;
    [ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }
    /// <summary>
    /// Not marked packed, so each element is written as its own key 0x10 plus varint. For example,
    /// [5, 300] becomes 10 05 10 AC 02. Order and duplicates are kept as given, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<uint> _skills = new List<uint>();
    [ProtoMember(2, Name=@"skills", DataFormat = DataFormat.TwosComplement)]
    public List<uint> skills
    {
      get { return _skills; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Single optional field. headid = 0 equals the DefaultValue, so such a request encodes to an
  /// empty byte array.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateHeadIDReq")]
  public class UpdateHeadIDReq : IExtensible
  {
    /// <summary>
    /// Unsigned varint: values 0 to 127 take one byte after the 0x08 key, and 128 to 16383 take
    /// two.
    /// </summary>
    private uint _headid;
    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name=@"headid", DataFormat = DataFormat.TwosComplement)]
    public uint headid
    {
      get { return _headid; }
      set { _headid = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Declares protobuf-net message contracts for three groups: arms offered for sale in a shop, a
 * daily per-item purchase limit, and LianMeng updates. Each class only holds values, with no logic
 * beyond get and set, and its properties map by ProtoMember tag to protobuf wire fields. Data
 * moves only through protobuf-net. Writing emits each member that differs from its declared
 * default as a tag-keyed field, and reading fills an instance through the setters, or adds into
 * the getter-only list. The only link between types is SelfLianMengData, which UpdateSelfLianMeng
 * nests. Every class keeps an extension slot so that fields with unknown tags survive a read and a
 * rewrite.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
using System;
using System.Collections.Generic;

namespace protoc.gameproto
{
  [global::ProtoBuf.ProtoContract(Name=@"ArmDataForSell")]
  [global::System.Serializable]
  public partial class ArmDataForSell : pb::IExtensible
  {
    /// <summary>
    /// protobuf-net calls this empty public constructor to create an instance before it assigns the
    /// fields it reads. Every member starts at zero or string.Empty, which are the same values the
    /// DefaultValue attributes declare, so a field absent from the wire and one sent as zero read
    /// back alike.
    /// </summary>
    public ArmDataForSell() {}
    /// <summary>
    /// A ulong in TwosComplement format is written as a plain base-128 varint with 7 bits per byte,
    /// so values up to 127 take one byte and the full 64-bit range takes up to ten.
    /// </summary>
    private ulong _qwID;
    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire. Renaming a property changes
    /// nothing in the bytes, but changing or reusing a number breaks every peer that still reads
    /// the old layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qwID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong qwID
    {
      get { return _qwID; }
      set { _qwID = value; }
    }

    private uint _goods_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }

    /// <summary>
    /// Signed int with TwosComplement is sign-extended to 64 bits, so any negative value always
    /// costs ten bytes as a varint, unlike the ZigZag format that this member does not use. The
    /// explicit default(int) initializer changes nothing, because the field would be zero anyway.
    /// </summary>
    private int _xiuliandian = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"xiuliandian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int xiuliandian
    {
      get { return _xiuliandian; }
      set { _xiuliandian = value; }
    }

    /// <summary>
    /// DefaultValue(default(uint)) makes protobuf-net omit this field when it equals 0, so setting
    /// wu to 0 sends nothing and the reader keeps its own initial 0.
    /// </summary>
    private uint _wu;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint wu
    {
      get { return _wu; }
      set { _wu = value; }
    }

    private uint _fang;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fang
    {
      get { return _fang; }
      set { _fang = value; }
    }

    /// <summary>
    /// Every stat member from tag 4 to tag 8 is an unsigned varint, so none of them can hold a
    /// negative value, and 127 or less costs one byte.
    /// </summary>
    private uint _minjie;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"minjie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint minjie
    {
      get { return _minjie; }
      set { _minjie = value; }
    }

    private uint _zhi;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"zhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhi
    {
      get { return _zhi; }
      set { _zhi = value; }
    }

    private uint _ren;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ren", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ren
    {
      get { return _ren; }
      set { _ren = value; }
    }

    /// <summary>
    /// The members at tags 9 to 13 follow the same name order as tags 4 to 8, each with a _level
    /// suffix. Nothing in this class ties a value to its level.
    /// </summary>
    private uint _wu_level;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"wu_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint wu_level
    {
      get { return _wu_level; }
      set { _wu_level = value; }
    }

    private uint _fang_level;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fang_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fang_level
    {
      get { return _fang_level; }
      set { _fang_level = value; }
    }

    private uint _minjie_level;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"minjie_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint minjie_level
    {
      get { return _minjie_level; }
      set { _minjie_level = value; }
    }

    private uint _zhi_level;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"zhi_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhi_level
    {
      get { return _zhi_level; }
      set { _zhi_level = value; }
    }

    private uint _ren_level;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ren_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ren_level
    {
      get { return _ren_level; }
      set { _ren_level = value; }
    }

    /// <summary>
    /// exploit sits at tag 14, one of the last numbers whose key still fits in a single byte.
    /// </summary>
    private uint _exploit;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"exploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exploit
    {
      get { return _exploit; }
      set { _exploit = value; }
    }

    /// <summary>
    /// For tags 1 to 15, the tag and wire type fit together in one key byte, computed as (tag
    /// &lt;&lt; 3) | wiretype. Here that is (15 &lt;&lt; 3) | 0 = 120.
    /// </summary>
    private uint _skill_1;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"skill_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill_1
    {
      get { return _skill_1; }
      set { _skill_1 = value; }
    }

    /// <summary>
    /// Tag 16 is the first member here that needs a two-byte key: (16 &lt;&lt; 3) | 0 = 128,
    /// written as the varint bytes 0x80 0x01.
    /// </summary>
    private uint _skill_2;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"skill_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill_2
    {
      get { return _skill_2; }
      set { _skill_2 = value; }
    }

    private uint _skill_3;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"skill_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill_3
    {
      get { return _skill_3; }
      set { _skill_3 = value; }
    }

    private uint _binglizhi;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint binglizhi
    {
      get { return _binglizhi; }
      set { _binglizhi = value; }
    }

    /// <summary>
    /// Nothing here keeps binglizhi at or below max_binglizhi, and the setters accept any pair of
    /// values.
    /// </summary>
    private uint _max_binglizhi;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"max_binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_binglizhi
    {
      get { return _max_binglizhi; }
      set { _max_binglizhi = value; }
    }

    /// <summary>
    /// sell_price is uint here, while the other two messages in this file that carry a sell_price
    /// declare it as int. For values from 0 to int.MaxValue both types encode to the same varint
    /// bytes, for example 300 becomes 0xAC 0x02.
    /// </summary>
    private uint _sell_price;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }

    /// <summary>
    /// This is a signed 64-bit varint, so a negative value takes ten bytes. The code attaches no
    /// unit or epoch to it.
    /// </summary>
    private long _end_sell_time;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"end_sell_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long end_sell_time
    {
      get { return _end_sell_time; }
      set { _end_sell_time = value; }
    }

    /// <summary>
    /// qwOwnerID has the same ulong type and format as qwID, so the two fields are encoded alike.
    /// </summary>
    private ulong _qwOwnerID;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"qwOwnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong qwOwnerID
    {
      get { return _qwOwnerID; }
      set { _qwOwnerID = value; }
    }

    private uint _goods_kind;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"goods_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goods_kind
    {
      get { return _goods_kind; }
      set { _goods_kind = value; }
    }

    /// <summary>
    /// currency_kind is tag 24 here, but it is tag 6 in both lock messages and tag 8 in
    /// GSBuyArmInShop_GetArm_Ack. Tags belong to each message, so copying the value between types
    /// must go through the properties, not through raw bytes.
    /// </summary>
    private int _currency_kind = default(int);
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }

    /// <summary>
    /// Strings use the Default format: length-prefixed UTF-8 under wire type 2. The key for tag 25
    /// is (25 &lt;&lt; 3) | 2 = 202, which takes two varint bytes. An empty string equals the
    /// declared default and is not written.
    /// </summary>
    private string _owner_account = string.Empty;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"owner_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string owner_account
    {
      get { return _owner_account; }
      set { _owner_account = value; }
    }

    /// <summary>
    /// Tag 26 follows 25 directly. A new member needs a number that no member of this class uses
    /// yet, such as 28, because 27 is taken by xin.
    /// </summary>
    private uint _level;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    private uint _xin;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"xin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xin
    {
      get { return _xin; }
      set { _xin = value; }
    }
    /// <summary>
    /// Holds the data for tags this class does not declare, which protobuf-net keeps during a read.
    /// Serializing the instance again writes that data back, so a peer using a larger layout does
    /// not lose fields that pass through this code.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// This explicit IExtensible implementation is called by protobuf-net.
    /// Extensible.GetExtensionObject creates the store through the ref only when createIfMissing is
    /// true and the field is still null; otherwise it returns whatever is there, which may be null.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"GSBuyArmInShop_GetLock_Req")]
  [global::System.Serializable]
  public partial class GSBuyArmInShop_GetLock_Req : pb::IExtensible
  {
    /// <summary>
    /// Fields 1 to 6 have the same numbers and types as in GSBuyArmInShop_GetLock_Ack. Bytes of
    /// this message therefore parse as that one with err_no left at 0, and parsing the reply's
    /// bytes as this type keeps err_no only in the extension slot.
    /// </summary>
    public GSBuyArmInShop_GetLock_Req() {}
    
    /// <summary>
    /// arm_id is a ulong like qwID in ArmDataForSell, so the full 64-bit range fits.
    /// </summary>
    private ulong _arm_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private ulong _qwCustomerID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qwCustomerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong qwCustomerID
    {
      get { return _qwCustomerID; }
      set { _qwCustomerID = value; }
    }

    /// <summary>
    /// account and name are free text, and the setters perform no length or content checks.
    /// </summary>
    private string _account = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }

    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// gsid is carried as a string, not a number, and any text, including an empty one, is
    /// accepted.
    /// </summary>
    private string _gsid = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gsid
    {
      get { return _gsid; }
      set { _gsid = value; }
    }

    /// <summary>
    /// Signed, like currency_kind in every other message that has it, so the value can be copied
    /// between these types without a cast.
    /// </summary>
    private int _currency_kind = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"GSBuyArmInShop_GetLock_Ack")]
  [global::System.Serializable]
  public partial class GSBuyArmInShop_GetLock_Ack : pb::IExtensible
  {
    /// <summary>
    /// The reply repeats the six request fields at the same tags and adds only err_no at tag 7.
    /// </summary>
    public GSBuyArmInShop_GetLock_Ack() {}
    
    private ulong _arm_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private ulong _qwCustomerID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qwCustomerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong qwCustomerID
    {
      get { return _qwCustomerID; }
      set { _qwCustomerID = value; }
    }

    private string _account = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }

    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private string _gsid = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gsid
    {
      get { return _gsid; }
      set { _gsid = value; }
    }

    private int _currency_kind = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }

    /// <summary>
    /// Because 0 equals err_no's declared default, a 0 is never written, so the reader cannot tell
    /// a 0 that was sent from a field that was left out.
    /// </summary>
    private int _err_no = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"GSBuyArmInShop_GetArm_Ack")]
  [global::System.Serializable]
  public partial class GSBuyArmInShop_GetArm_Ack : pb::IExtensible
  {
    /// <summary>
    /// In this reply, gsid sits at tag 3 and currency_kind at tag 8, so its bytes do not parse into
    /// the lock types field for field, even though arm_id and qwCustomerID keep tags 1 and 2.
    /// </summary>
    public GSBuyArmInShop_GetArm_Ack() {}
    
    private ulong _arm_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private ulong _qwCustomerID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qwCustomerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong qwCustomerID
    {
      get { return _qwCustomerID; }
      set { _qwCustomerID = value; }
    }

    private string _gsid = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gsid
    {
      get { return _gsid; }
      set { _gsid = value; }
    }

    private int _err_no = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }

    /// <summary>
    /// sell_price is declared int here. An unchecked cast from the uint field in ArmDataForSell of
    /// a value above int.MaxValue, such as 3000000000, gives a negative int, which is then written
    /// as a ten-byte varint.
    /// </summary>
    private int _sell_price = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }

    /// <summary>
    /// object_kind is a signed varint with no range enforced. A value of 0 is left off the wire.
    /// </summary>
    private int _object_kind = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"object_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int object_kind
    {
      get { return _object_kind; }
      set { _object_kind = value; }
    }

    /// <summary>
    /// order_id uses the same 64-bit unsigned varint format as the ids above it.
    /// </summary>
    private ulong _order_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong order_id
    {
      get { return _order_id; }
      set { _order_id = value; }
    }

    private int _currency_kind = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"GSSellOneArmSuccessNtf")]
  [global::System.Serializable]
  public partial class GSSellOneArmSuccessNtf : pb::IExtensible
  {
    /// <summary>
    /// This type carries only three fields. arm_id keeps tag 1 as in the other shop messages,
    /// qwOldOwnerID takes tag 2, and sell_price is an int at tag 3.
    /// </summary>
    public GSSellOneArmSuccessNtf() {}
    
    private ulong _arm_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }

    private ulong _qwOldOwnerID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qwOldOwnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong qwOldOwnerID
    {
      get { return _qwOldOwnerID; }
      set { _qwOldOwnerID = value; }
    }

    private int _sell_price = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"LimitBuyItem")]
  [global::System.Serializable]
  public partial class LimitBuyItem : pb::IExtensible
  {
    /// <summary>
    /// Each instance is one entry of TodayBuyItemLimitNtf.limit_buy, pairing an item_id with a
    /// signed number. Nothing here keeps number non-negative.
    /// </summary>
    public LimitBuyItem() {}
    
    private uint _item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    private int _number = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"TodayBuyItemLimitNtf")]
  [global::System.Serializable]
  public partial class TodayBuyItemLimitNtf : pb::IExtensible
  {
    public TodayBuyItemLimitNtf() {}
    
    /// <summary>
    /// The list is created once and the property has no setter, so protobuf-net adds each decoded
    /// entry to this same list, and callers fill it with Add. Each entry is written as its own
    /// length-delimited field 1, in list order, and an empty list writes nothing. Entries with the
    /// same item_id are not merged, so both go on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LimitBuyItem> _limit_buy = new global::System.Collections.Generic.List<LimitBuyItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"limit_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LimitBuyItem> limit_buy
    {
      get { return _limit_buy; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"UpdateLianMengMemberJinYan")]
  [global::System.Serializable]
  public partial class UpdateLianMengMemberJinYan : pb::IExtensible
  {
    /// <summary>
    /// A single uint at tag 1 makes this message byte-for-byte the same as UpdateLianMengJinYan,
    /// UpdateLianMengLevel and UpdateLianMengMemberZhiWei. The payload names no type, so the reader
    /// must learn which class to parse from something outside these bytes.
    /// </summary>
    public UpdateLianMengMemberJinYan() {}
    
    private uint _jinyan;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"jinyan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint jinyan
    {
      get { return _jinyan; }
      set { _jinyan = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"UpdateLianMengJinYan")]
  [global::System.Serializable]
  public partial class UpdateLianMengJinYan : pb::IExtensible
  {
    /// <summary>
    /// The layout matches UpdateLianMengMemberJinYan exactly, so either class parses the other's
    /// bytes without error.
    /// </summary>
    public UpdateLianMengJinYan() {}
    
    private uint _jinyan;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"jinyan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint jinyan
    {
      get { return _jinyan; }
      set { _jinyan = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"UpdateLianMengLevel")]
  [global::System.Serializable]
  public partial class UpdateLianMengLevel : pb::IExtensible
  {
    /// <summary>
    /// When level is 0, nothing is written and the body is zero bytes long. Such a body still
    /// parses, leaving level at 0.
    /// </summary>
    public UpdateLianMengLevel() {}
    
    private uint _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"UpdateLianMengMemberZhiWei")]
  [global::System.Serializable]
  public partial class UpdateLianMengMemberZhiWei : pb::IExtensible
  {
    /// <summary>
    /// zhiwei is an unsigned varint at tag 1, so its encoding is the same as that of the other
    /// three single-field Update messages.
    /// </summary>
    public UpdateLianMengMemberZhiWei() {}
    
    private uint _zhiwei;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zhiwei", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhiwei
    {
      get { return _zhiwei; }
      set { _zhiwei = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"SelfLianMengData")]
  [global::System.Serializable]
  public partial class SelfLianMengData : pb::IExtensible
  {
    /// <summary>
    /// This message carries, all in one, the names that the single-field Update messages carry at
    /// tag 1, but level, zhiwei and jinyan sit at tags 3, 4 and 6 here. Bytes from those messages
    /// therefore do not fill these properties.
    /// </summary>
    public SelfLianMengData() {}
    
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private string _membername = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"membername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string membername
    {
      get { return _membername; }
      set { _membername = value; }
    }

    private uint _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    private uint _zhiwei;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"zhiwei", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhiwei
    {
      get { return _zhiwei; }
      set { _zhiwei = value; }
    }

    /// <summary>
    /// membercount is a plain count. Nothing ties it to any list, and no such list is in this
    /// message.
    /// </summary>
    private uint _membercount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"membercount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint membercount
    {
      get { return _membercount; }
      set { _membercount = value; }
    }

    private uint _jinyan;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"jinyan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint jinyan
    {
      get { return _jinyan; }
      set { _jinyan = value; }
    }

    /// <summary>
    /// Nothing enforces any relation between jinyan and sumjinyan; both setters accept any uint.
    /// </summary>
    private uint _sumjinyan;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sumjinyan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sumjinyan
    {
      get { return _sumjinyan; }
      set { _sumjinyan = value; }
    }

    /// <summary>
    /// xuanyan is free text, written as length-prefixed UTF-8 and skipped when empty.
    /// </summary>
    private string _xuanyan = string.Empty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"xuanyan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string xuanyan
    {
      get { return _xuanyan; }
      set { _xuanyan = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"UpdateSelfLianMeng")]
  [global::System.Serializable]
  public partial class UpdateSelfLianMeng : pb::IExtensible
  {
    public UpdateSelfLianMeng() {}
    
    /// <summary>
    /// _lianmeng has no initializer and DefaultValue(null), so it is null on a new instance and
    /// stays null if the wire has no field 1, and readers must check it before use. When set, the
    /// nested SelfLianMengData is written as a length-prefixed submessage under tag 1.
    /// </summary>
    private SelfLianMengData _lianmeng;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lianmeng", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SelfLianMengData lianmeng
    {
      get { return _lianmeng; }
      set { _lianmeng = value; }
    }
    /// <summary>
    /// This slot holds unknown tags of the outer message only. Unknown tags inside the nested
    /// SelfLianMengData go to that object's own slot.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion

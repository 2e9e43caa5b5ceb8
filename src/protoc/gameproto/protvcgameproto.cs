/*
 * Declares protobuf-net message contracts for a battle feature: requests that carry no fields,
 * acknowledgements that carry panel state or per-color rank tables, and the record types nested
 * inside them. Each property is bound to a wire tag through ProtoMember, so the tag numbers, not
 * the declaration order or the property names, fix the binary layout. Scalars start at zero, empty
 * string or null and are left off the wire while they hold that default. Repeated fields are
 * read-only lists that always exist and start empty. Each class keeps an extension object so that
 * fields it does not declare survive a decode followed by a re-encode.
 */
namespace protoc.gameproto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampData")]
  public partial class CampData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Element type of GetBattlePanelAck.camps. protobuf-net calls this parameterless constructor
    /// before filling fields during decoding, so any field missing from the input keeps its initial
    /// zero value and buffers stays an empty list.
    /// </summary>
    public CampData() {}
    
    /// <summary>
    /// Backing field for tag 1; a value of 0 is never written, so a reader cannot tell an explicit
    /// 0 from an absent field.
    /// </summary>
    private int _masterid;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint after the header byte 0x08 (tag 1, wire
    /// type 0); for example 300 becomes 0xAC 0x02, while any negative value takes the full ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"masterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int masterid
    {
      get { return _masterid; }
      set { _masterid = value; }
    }
    private int _color;
    /// <summary>
    /// Tag 2 varint, header byte 0x10; the number is carried as sent and nothing here checks its
    /// range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int color
    {
      get { return _color; }
      set { _color = value; }
    }
    private int _join_number;
    /// <summary>
    /// Tag 3 varint, header byte 0x18; like the other scalars it defaults to 0 and is skipped on
    /// the wire at that value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"join_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int join_number
    {
      get { return _join_number; }
      set { _join_number = value; }
    }
    /// <summary>
    /// Readonly and created inline, so the list is never null and has no setter; callers add or
    /// clear items in place. Decoding appends one BattleBuffer for each tag 8 occurrence, and
    /// decoding into an instance that already holds items adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.BattleBuffer> _buffers = new global::System.Collections.Generic.List<protoc.gameproto.BattleBuffer>();
    /// <summary>
    /// Tag 8 is length-delimited (header 0x42) because each item is a sub-message. It is declared
    /// before tag 7, which has no effect on the wire, and tags 4 to 6 are not mapped here, so input
    /// using them goes to the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"buffers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.BattleBuffer> buffers
    {
      get { return _buffers; }
    }

    /// <summary>
    /// A long here, while BattlePersonData.total_score is an int, so moving a value from this field
    /// into that one needs an explicit cast that can lose the upper bits.
    /// </summary>
    private long _total_score;
    /// <summary>
    /// Tag 7 varint, header byte 0x38; a 64-bit varint needs at most ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"total_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long total_score
    {
      get { return _total_score; }
      set { _total_score = value; }
    }
    /// <summary>
    /// Starts null and is filled only through GetExtensionObject; it holds the raw data of any
    /// field whose tag this class does not map.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the field by ref to Extensible.GetExtensionObject, which can create an extension
    /// object and store it back into the field when createIfMissing is true; with false it returns
    /// whatever the field currently holds, possibly null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattlePersonData")]
  public partial class BattlePersonData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carried as GetBattlePanelAck.person. Its tags run 1 to 12 and 14 to 16, with no member on
    /// tag 13, so a value arriving under 13 ends up in the extension object.
    /// </summary>
    public BattlePersonData() {}
    
    /// <summary>
    /// Unsigned 64-bit id, encoded as a varint of up to ten bytes; 0 is the default and is not
    /// written.
    /// </summary>
    private ulong _playerid;
    /// <summary>
    /// Tag 1 with header 0x08, the same tag that CampData uses for masterid; tags only have meaning
    /// within their own message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    public ulong playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }
    /// <summary>
    /// The explicit default(int) initializer gives the same 0 that an uninitialized field would
    /// hold.
    /// </summary>
    private int _cur_liansheng = default(int);
    /// <summary>
    /// Tag 2 varint, header 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cur_liansheng", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int cur_liansheng
    {
      get { return _cur_liansheng; }
      set { _cur_liansheng = value; }
    }
    private int _shi_liansheng_count = default(int);
    /// <summary>
    /// Tag 3 varint, header 0x18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shi_liansheng_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shi_liansheng_count
    {
      get { return _shi_liansheng_count; }
      set { _shi_liansheng_count = value; }
    }
    private int _win_count = default(int);
    /// <summary>
    /// Tags 4 and 5 hold win_count and fail_count as separate varints; nothing here ties them to
    /// each other or to any other field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"win_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int win_count
    {
      get { return _win_count; }
      set { _win_count = value; }
    }
    private int _fail_count = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fail_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fail_count
    {
      get { return _fail_count; }
      set { _fail_count = value; }
    }
    private int _total_gold;
    /// <summary>
    /// Tag 6 varint; values from 0 up to 127 fit in one byte after the header, and 128 needs two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"total_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_gold
    {
      get { return _total_gold; }
      set { _total_gold = value; }
    }
    private int _total_np;
    /// <summary>
    /// Tag 7 varint, header 0x38.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"total_np", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_np
    {
      get { return _total_np; }
      set { _total_np = value; }
    }
    private int _total_exp;
    /// <summary>
    /// Tag 8 varint, header 0x40; here tag 8 is a plain int, while in CampData the same number is a
    /// repeated sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"total_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_exp
    {
      get { return _total_exp; }
      set { _total_exp = value; }
    }
    private int _total_gongxian;
    /// <summary>
    /// Tag 9 varint, header 0x48.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"total_gongxian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_gongxian
    {
      get { return _total_gongxian; }
      set { _total_gongxian = value; }
    }
    private int _total_score = default(int);
    /// <summary>
    /// Tag 10 varint, header 0x50; an int, unlike the long total_score in CampData.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"total_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_score
    {
      get { return _total_score; }
      set { _total_score = value; }
    }
    private int _total_zhangong = default(int);
    /// <summary>
    /// Tag 11 varint, header 0x58.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"total_zhangong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_zhangong
    {
      get { return _total_zhangong; }
      set { _total_zhangong = value; }
    }
    /// <summary>
    /// Same name as CampData.masterid, but it sits on tag 12 here rather than tag 1, so the two
    /// fields are unrelated on the wire.
    /// </summary>
    private int _masterid;
    /// <summary>
    /// Tag 12 varint, header 0x60.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"masterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int masterid
    {
      get { return _masterid; }
      set { _masterid = value; }
    }
    private int _cur_in_queueid;
    /// <summary>
    /// Tag 14 varint, header 0x70; tag 13 is skipped in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"cur_in_queueid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int cur_in_queueid
    {
      get { return _cur_in_queueid; }
      set { _cur_in_queueid = value; }
    }
    private int _chetui_cd;
    /// <summary>
    /// Tag 15 varint, header 0x78, the highest tag whose header still fits in one byte, since (15
    /// &lt;&lt; 3) | 0 = 120.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"chetui_cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int chetui_cd
    {
      get { return _chetui_cd; }
      set { _chetui_cd = value; }
    }
    /// <summary>
    /// false is the default, so only true appears on the wire.
    /// </summary>
    private bool _is_signup = default(bool);
    /// <summary>
    /// Tag 16 needs a two-byte header: (16 &lt;&lt; 3) | 0 = 128, encoded as 0x80 0x01, so true
    /// costs three bytes: 0x80 0x01 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"is_signup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool is_signup
    {
      get { return _is_signup; }
      set { _is_signup = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Each BattlePersonData instance keeps its own extension storage, separate from the
    /// GetBattlePanelAck that contains it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBattlePanelReq")]
  public partial class GetBattlePanelReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has no members, so an encoded instance has no bytes of its own beyond any extension data,
    /// and the body alone cannot tell it apart from the other field-less requests in this file.
    /// </summary>
    public GetBattlePanelReq() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBattlePanelAck")]
  public partial class GetBattlePanelAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries three repeated sub-message lists, one optional nested BattlePersonData and scalar
    /// state. Every field is optional, so an empty byte sequence decodes to a valid instance with
    /// empty lists, a null person, zeros and an empty battle_name.
    /// </summary>
    public GetBattlePanelAck() {}
    
    /// <summary>
    /// Tag 1 list of CampData; each element is written as its own length-delimited record with
    /// header 0x0A, and decoding keeps them in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.CampData> _camps = new global::System.Collections.Generic.List<protoc.gameproto.CampData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.CampData> camps
    {
      get { return _camps; }
    }

    /// <summary>
    /// Tag 2 list, header 0x12 for each element; readonly like the other lists, so it is filled
    /// through Add during decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.BattleYingDi> _yingdis = new global::System.Collections.Generic.List<protoc.gameproto.BattleYingDi>();
    [global::ProtoBuf.ProtoMember(2, Name=@"yingdis", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.BattleYingDi> yingdis
    {
      get { return _yingdis; }
    }

    /// <summary>
    /// Tag 3 list, header 0x1A for each element; an empty list writes nothing, which reads back the
    /// same as a missing field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.BattleQueuePair> _queues_pair = new global::System.Collections.Generic.List<protoc.gameproto.BattleQueuePair>();
    [global::ProtoBuf.ProtoMember(3, Name=@"queues_pair", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.BattleQueuePair> queues_pair
    {
      get { return _queues_pair; }
    }

    /// <summary>
    /// Null by default, and a null value is not written. After decoding it stays null unless tag 4
    /// is present, so readers need to check for null before reading its fields; under protobuf
    /// merge rules, a repeated tag 4 merges into the same instance.
    /// </summary>
    private protoc.gameproto.BattlePersonData _person = null;
    /// <summary>
    /// Tag 4, length-delimited, header 0x22, since the value is a nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"person", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public protoc.gameproto.BattlePersonData person
    {
      get { return _person; }
      set { _person = value; }
    }
    private int _tingzhantime = default(int);
    /// <summary>
    /// Tag 5 varint; 0 is both the default and the value a reader sees when the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tingzhantime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int tingzhantime
    {
      get { return _tingzhantime; }
      set { _tingzhantime = value; }
    }
    private int _battle_state = default(int);
    /// <summary>
    /// Tag 6 varint; which numbers are valid is not checked here, and any int passes through
    /// unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"battle_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int battle_state
    {
      get { return _battle_state; }
      set { _battle_state = value; }
    }
    private int _win_master_id = default(int);
    /// <summary>
    /// Tag 7 varint; a sender that sets 0 produces the same bytes as one that never sets it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"win_master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int win_master_id
    {
      get { return _win_master_id; }
      set { _win_master_id = value; }
    }
    private int _err_no = default(int);
    /// <summary>
    /// Tag 8 varint; because 0 is omitted, a reader sees 0 both when the sender wrote 0 and when
    /// the field was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private int _battle_step = default(int);
    /// <summary>
    /// Tag 9 varint, header 0x48.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"battle_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int battle_step
    {
      get { return _battle_step; }
      set { _battle_step = value; }
    }
    /// <summary>
    /// Starts as the empty string rather than null, so reading it after construction or after
    /// decoding a message without tag 10 gives "".
    /// </summary>
    private string _battle_name = "";
    /// <summary>
    /// Tag 10 string, length-delimited with header 0x52 ((10 &lt;&lt; 3) | 2 = 82), then a byte
    /// length and UTF-8 bytes; an empty string is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"battle_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string battle_name
    {
      get { return _battle_name; }
      set { _battle_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenJoinWarPanelAck")]
  public partial class OpenJoinWarPanelAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds only a repeated list, so an acknowledgement with no queues encodes to zero bytes and
    /// decodes back to an empty list.
    /// </summary>
    public OpenJoinWarPanelAck() {}
    
    /// <summary>
    /// Tag 1 list of BattleQueue, header 0x0A for each element; readonly and never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.BattleQueue> _queues = new global::System.Collections.Generic.List<protoc.gameproto.BattleQueue>();
    [global::ProtoBuf.ProtoMember(1, Name=@"queues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.BattleQueue> queues
    {
      get { return _queues; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLianMengBattleReq")]
  public partial class GetLianMengBattleReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field-less request; it encodes to an empty body unless extension data has been attached.
    /// </summary>
    public GetLianMengBattleReq() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLianMengBattleAck")]
  public partial class GetLianMengBattleAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two levels of nesting: camprank holds one CampLianMengRank per color, and each of those
    /// holds a list of LianMengRank rows. Both nested contracts are declared inside this class and
    /// are referred to by fully qualified names.
    /// </summary>
    public GetLianMengBattleAck() {}
    
    /// <summary>
    /// Tag 1 list, in wire order; nothing here sorts the entries or prevents two entries from
    /// having the same color.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.GetLianMengBattleAck.CampLianMengRank> _camprank = new global::System.Collections.Generic.List<protoc.gameproto.GetLianMengBattleAck.CampLianMengRank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camprank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.GetLianMengBattleAck.CampLianMengRank> camprank
    {
      get { return _camprank; }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LianMengRank")]
    public partial class LianMengRank : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// One row in a CampLianMengRank.lianmeng list, holding an int, a string and a long score.
      /// </summary>
      public LianMengRank() {}
      
      /// <summary>
      /// Tag 1 varint. The value is whatever the sender put in it; the list order comes from the
      /// wire order, and the code does not check it against ridx.
      /// </summary>
      private int _ridx;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int ridx
      {
        get { return _ridx; }
        set { _ridx = value; }
      }
      /// <summary>
      /// Defaults to "" and is skipped when empty; tag 2 string, header 0x12.
      /// </summary>
      private string _lianmengname = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lianmengname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string lianmengname
      {
        get { return _lianmengname; }
        set { _lianmengname = value; }
      }
      /// <summary>
      /// A long, so a score beyond the int range fits; tag 3 varint, header 0x18.
      /// </summary>
      private long _score;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(long))]
      public long score
      {
        get { return _score; }
        set { _score = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Same ref-based lazy creation as the outer class, but with storage local to each row.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampLianMengRank")]
    public partial class CampLianMengRank : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Groups rank rows under one color value; decoding creates one instance for each tag 1
      /// occurrence in the outer camprank.
      /// </summary>
      public CampLianMengRank() {}
      
      private int _color;
      /// <summary>
      /// Tag 1 inside this nested message, unrelated to tag 1 of the enclosing
      /// GetLianMengBattleAck, since each nested message has its own numbering.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int color
      {
        get { return _color; }
        set { _color = value; }
      }
      /// <summary>
      /// Tag 2 list of LianMengRank rows; readonly, never null, and appended to during decoding.
      /// </summary>
      private readonly global::System.Collections.Generic.List<protoc.gameproto.GetLianMengBattleAck.LianMengRank> _lianmeng = new global::System.Collections.Generic.List<protoc.gameproto.GetLianMengBattleAck.LianMengRank>();
      [global::ProtoBuf.ProtoMember(2, Name=@"lianmeng", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<protoc.gameproto.GetLianMengBattleAck.LianMengRank> lianmeng
      {
        get { return _lianmeng; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Extension storage for the outer message only; unknown fields inside a nested
    /// CampLianMengRank or LianMengRank are kept in that nested instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetWuHuRankReq")]
  public partial class GetWuHuRankReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field-less request; the same empty-body rule applies as for the other requests.
    /// </summary>
    public GetWuHuRankReq() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetWuHuRankAck")]
  public partial class GetWuHuRankAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same two-level layout as GetLianMengBattleAck (color groups holding rank rows), with the
    /// row's string field named name instead of lianmengname.
    /// </summary>
    public GetWuHuRankAck() {}
    
    /// <summary>
    /// Tag 1 list of CampWuHuRank groups, in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.GetWuHuRankAck.CampWuHuRank> _camprank = new global::System.Collections.Generic.List<protoc.gameproto.GetWuHuRankAck.CampWuHuRank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camprank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.GetWuHuRankAck.CampWuHuRank> camprank
    {
      get { return _camprank; }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WuHuRank")]
    public partial class WuHuRank : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Row type for CampWuHuRank.wuhu: ridx on tag 1, name on tag 2, a long score on tag 3.
      /// </summary>
      public WuHuRank() {}
      
      private int _ridx;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int ridx
      {
        get { return _ridx; }
        set { _ridx = value; }
      }
      private string _name = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private long _score;
      /// <summary>
      /// 64-bit varint; a negative score would be written as ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(long))]
      public long score
      {
        get { return _score; }
        set { _score = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampWuHuRank")]
    public partial class CampWuHuRank : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// One color group of WuHuRank rows.
      /// </summary>
      public CampWuHuRank() {}
      
      private int _color;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int color
      {
        get { return _color; }
        set { _color = value; }
      }
      private readonly global::System.Collections.Generic.List<protoc.gameproto.GetWuHuRankAck.WuHuRank> _wuhu = new global::System.Collections.Generic.List<protoc.gameproto.GetWuHuRankAck.WuHuRank>();
      /// <summary>
      /// Tag 2 list, header 0x12 for each row; empty when the group was sent with no rows.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"wuhu", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<protoc.gameproto.GetWuHuRankAck.WuHuRank> wuhu
      {
        get { return _wuhu; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Outer extension storage, separate from that of each nested group and row.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBaLongRankReq")]
  public partial class GetBaLongRankReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field-less request; an encoded instance has no body bytes of its own.
    /// </summary>
    public GetBaLongRankReq() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBaLongRankAck")]
  public partial class GetBaLongRankAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same group-and-row layout as the other rank acknowledgements; the nested types are
    /// CampBailongRank and BalongRank, spelled as declared.
    /// </summary>
    public GetBaLongRankAck() {}
    
    /// <summary>
    /// Tag 1 list of CampBailongRank; the contract names used on the wire match these class names.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.GetBaLongRankAck.CampBailongRank> _camprank = new global::System.Collections.Generic.List<protoc.gameproto.GetBaLongRankAck.CampBailongRank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camprank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.GetBaLongRankAck.CampBailongRank> camprank
    {
      get { return _camprank; }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BalongRank")]
    public partial class BalongRank : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Row with ridx (tag 1), name (tag 2) and a long score (tag 3), all skipped on the wire at
      /// their defaults.
      /// </summary>
      public BalongRank() {}
      
      private int _ridx;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int ridx
      {
        get { return _ridx; }
        set { _ridx = value; }
      }
      private string _name = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private long _score;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(long))]
      public long score
      {
        get { return _score; }
        set { _score = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampBailongRank")]
    public partial class CampBailongRank : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// One color group holding BalongRank rows.
      /// </summary>
      public CampBailongRank() {}
      
      private int _color;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int color
      {
        get { return _color; }
        set { _color = value; }
      }
      private readonly global::System.Collections.Generic.List<protoc.gameproto.GetBaLongRankAck.BalongRank> _balong = new global::System.Collections.Generic.List<protoc.gameproto.GetBaLongRankAck.BalongRank>();
      /// <summary>
      /// Tag 2 list, filled in wire order during decoding.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"balong", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<protoc.gameproto.GetBaLongRankAck.BalongRank> balong
      {
        get { return _balong; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBaiLianRankReq")]
  public partial class GetBaiLianRankReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field-less request, encoded as an empty body.
    /// </summary>
    public GetBaiLianRankReq() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBaiLianRankAck")]
  public partial class GetBaiLianRankAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same group-and-row layout again, with CampBaiLianRank groups holding BaiLianRank rows.
    /// </summary>
    public GetBaiLianRankAck() {}
    
    private readonly global::System.Collections.Generic.List<protoc.gameproto.GetBaiLianRankAck.CampBaiLianRank> _camprank = new global::System.Collections.Generic.List<protoc.gameproto.GetBaiLianRankAck.CampBaiLianRank>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camprank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.GetBaiLianRankAck.CampBaiLianRank> camprank
    {
      get { return _camprank; }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaiLianRank")]
    public partial class BaiLianRank : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Row type with the same three fields and tags as the other rank rows; the types are
      /// distinct, so a row of one kind cannot be added to another kind's list.
      /// </summary>
      public BaiLianRank() {}
      
      private int _ridx;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int ridx
      {
        get { return _ridx; }
        set { _ridx = value; }
      }
      private string _name = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute("")]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private long _score;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(long))]
      public long score
      {
        get { return _score; }
        set { _score = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampBaiLianRank")]
    public partial class CampBaiLianRank : global::ProtoBuf.IExtensible
    {
      public CampBaiLianRank() {}
      
      /// <summary>
      /// Tag 1 varint for the group's color; defaults to 0 and is omitted at that value.
      /// </summary>
      private int _color;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int color
      {
        get { return _color; }
        set { _color = value; }
      }
      private readonly global::System.Collections.Generic.List<protoc.gameproto.GetBaiLianRankAck.BaiLianRank> _bailian = new global::System.Collections.Generic.List<protoc.gameproto.GetBaiLianRankAck.BaiLianRank>();
      /// <summary>
      /// Tag 2 list of BaiLianRank rows; readonly and never null.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"bailian", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<protoc.gameproto.GetBaiLianRankAck.BaiLianRank> bailian
      {
        get { return _bailian; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Extension storage for the outer acknowledgement only.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMyBattleRankReq")]
  public partial class GetMyBattleRankReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field-less request; like the other requests it carries no fields, so its encoded body is
    /// empty unless extension data has been set.
    /// </summary>
    public GetMyBattleRankReq() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

}

/*
 * Defines protobuf-net contract classes that only store field values for wire messages. Each class
 * maps its properties to numbered protobuf fields. A [DefaultValue] matching the field's
 * initializer decides which values are left out on write and what a reader sees when a field is
 * absent. Scalars are written as varints (TwosComplement), except TradeData.fcost, which is
 * fixed-size; strings and nested messages are length-delimited. Repeated fields are read-only list
 * properties that the serializer fills by appending. PaiHanBangData nests inside
 * EnterPaiHanBangAck, and JinJieTask nests inside JinJieTaskNtf and UpdateJinJieTaskNtf. Every
 * class implements IExtensible, so unknown fields read from the wire are kept and written back
 * out.
 */
namespace protoc.gameproto {

  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendNumberAwardAck")]
  public partial class FriendNumberAwardAck : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor when deserializing, so
    /// each message class keeps one. The class is partial, so other declarations may add members to
    /// the same type.
    /// </summary>
    public FriendNumberAwardAck() {}
    
    /// <summary>
    /// The initializer must stay equal to the DefaultValue two lines down. protobuf-net skips
    /// writing a value equal to the DefaultValue, and a reader that finds the field absent keeps
    /// this initializer. If only one of them changed, a sent e_add_ten_friend would arrive as a
    /// different value.
    /// </summary>
    private E_ADD_FRIEND_TYPE _friendtype = E_ADD_FRIEND_TYPE.e_add_ten_friend;
    /// <summary>
    /// Field number 1 is what goes on the wire; the Name string is only the schema name. Changing
    /// the number breaks compatibility with peers. The enum is written as the varint of its
    /// underlying integer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(E_ADD_FRIEND_TYPE.e_add_ten_friend)]
    public E_ADD_FRIEND_TYPE friendtype
    {
      get { return _friendtype; }
      set { _friendtype = value; }
    }
    /// <summary>
    /// A value of 0 is not written, so 0 and absent look the same to the reader. Negative values
    /// are sign-extended to 64 bits before varint encoding. For example, -1 takes 10 bytes after
    /// the tag, while 5 takes 1.
    /// </summary>
    private int _err_no = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this class has no member for. It stays null until the
    /// serializer asks for it with createIfMissing set, so messages without unknown data allocate
    /// nothing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation that hands the field by ref to
    /// Extensible.GetExtensionObject. That helper creates the store on demand when createIfMissing
    /// is true and otherwise returns whatever is there, possibly null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterFriendAwardReq")]
  public partial class EnterFriendAwardReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has no declared fields, so a fresh instance serializes to zero bytes. Only unknown fields
    /// kept in the extension object can add content.
    /// </summary>
    public EnterFriendAwardReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterFriendAwardAck")]
  public partial class EnterFriendAwardAck : global::ProtoBuf.IExtensible
  {
    public EnterFriendAwardAck() {}
    
    /// <summary>
    /// The list is created once and never replaced, so the property has no setter. The deserializer
    /// adds elements to this instance. Merging data into an existing object appends after the
    /// current items instead of clearing them, and duplicates are kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<E_ADD_FRIEND_TYPE> _get_award = new global::System.Collections.Generic.List<E_ADD_FRIEND_TYPE>();
    /// <summary>
    /// Not marked IsPacked, so each element is written with its own tag. Three entries produce
    /// three tag-plus-varint pairs. An empty list writes nothing, and the reader then sees an empty
    /// list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"get_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<E_ADD_FRIEND_TYPE> get_award
    {
      get { return _get_award; }
    }
  
    /// <summary>
    /// Independent repeated field number 2. Nothing in this class stops the same enum value from
    /// appearing in both get_award and can_not_award, or appearing twice in one list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<E_ADD_FRIEND_TYPE> _can_not_award = new global::System.Collections.Generic.List<E_ADD_FRIEND_TYPE>();
    [global::ProtoBuf.ProtoMember(2, Name=@"can_not_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<E_ADD_FRIEND_TYPE> can_not_award
    {
      get { return _can_not_award; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PaiHanBangData")]
  public partial class PaiHanBangData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Element type carried in EnterPaiHanBangAck.data. Each instance is written as its own
    /// length-delimited submessage.
    /// </summary>
    public PaiHanBangData() {}
    /// <summary>
    /// Unsigned 64-bit varint. Small ids take a byte or two, and values at or above 2^63 take the
    /// full 10 bytes.
    /// </summary>
    private ulong _playerid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }
    /// <summary>
    /// Unsigned varint with 0 left out. For example, 300 encodes as two bytes (0xAC 0x02) after the
    /// tag byte.
    /// </summary>
    private uint _exp = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// Written as length-prefixed UTF-8. The empty string equals the DefaultValue, so it is not
    /// written, and an absent field reads back as "".
    /// </summary>
    private string _strname = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strname
    {
      get { return _strname; }
      set { _strname = value; }
    }
    private uint _titleid = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"titleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint titleid
    {
      get { return _titleid; }
      set { _titleid = value; }
    }
    /// <summary>
    /// Fields 5 to 9 are independent uint counters that all default to 0. Any counter at zero is
    /// skipped on write, so an entry whose counters are all zero carries only its non-default
    /// fields 1 to 4.
    /// </summary>
    private uint _weituo_count = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"weituo_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint weituo_count
    {
      get { return _weituo_count; }
      set { _weituo_count = value; }
    }
    private uint _shilian_count = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shilian_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint shilian_count
    {
      get { return _shilian_count; }
      set { _shilian_count = value; }
    }
    private uint _tiaozhan_count = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tiaozhan_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tiaozhan_count
    {
      get { return _tiaozhan_count; }
      set { _tiaozhan_count = value; }
    }
    private uint _hui_count = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hui_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hui_count
    {
      get { return _hui_count; }
      set { _hui_count = value; }
    }
    private uint _chenjiudian = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"chenjiudian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chenjiudian
    {
      get { return _chenjiudian; }
      set { _chenjiudian = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterPaiHanBangReq")]
  public partial class EnterPaiHanBangReq : global::ProtoBuf.IExtensible
  {
    public EnterPaiHanBangReq() {}
    
    /// <summary>
    /// An int varint with 0 as default. A request carrying select = 0 writes no bytes for it, so
    /// the receiver cannot tell an explicit 0 from an absent field.
    /// </summary>
    private int _select = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"select", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int select
    {
      get { return _select; }
      set { _select = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterPaiHanBangAck")]
  public partial class EnterPaiHanBangAck : global::ProtoBuf.IExtensible
  {
    public EnterPaiHanBangAck() {}
    
    /// <summary>
    /// Each PaiHanBangData is written under tag 1 as a length-delimited submessage, in list order.
    /// On read, elements are appended in wire order, so the order the sender chose is kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PaiHanBangData> _data = new global::System.Collections.Generic.List<PaiHanBangData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PaiHanBangData> data
    {
      get { return _data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JinJieTask")]
  public partial class JinJieTask : global::ProtoBuf.IExtensible
  {
    public JinJieTask() {}
    /// <summary>
    /// Fields 1 to 4 are int varints defaulting to 0. A task with all four values at 0 serializes
    /// to an empty body.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _state = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Nothing in this class keeps cur_cout within max_cout or either of them non-negative. A
    /// negative count would cost 10 bytes on the wire.
    /// </summary>
    private int _cur_cout = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cur_cout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_cout
    {
      get { return _cur_cout; }
      set { _cur_cout = value; }
    }
    private int _max_cout = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_cout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_cout
    {
      get { return _max_cout; }
      set { _max_cout = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JinJieTaskNtf")]
  public partial class JinJieTaskNtf : global::ProtoBuf.IExtensible
  {
    public JinJieTaskNtf() {}
    
    /// <summary>
    /// Repeated JinJieTask submessages under tag 1, filled by appending. An empty list writes
    /// nothing, and the reader gets an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<JinJieTask> _tasks = new global::System.Collections.Generic.List<JinJieTask>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<JinJieTask> tasks
    {
      get { return _tasks; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateJinJieTaskNtf")]
  public partial class UpdateJinJieTaskNtf : global::ProtoBuf.IExtensible
  {
    public UpdateJinJieTaskNtf() {}
    /// <summary>
    /// Defaults to null, and null is not written. When the field is absent the receiver gets null,
    /// so readers must check before use. A non-null JinJieTask with all defaults is still written
    /// as tag plus zero length, two bytes, which keeps it distinct from null.
    /// </summary>
    private JinJieTask _task = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public JinJieTask task
    {
      get { return _task; }
      set { _task = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveEndJinJieTaskNtf")]
  public partial class RemoveEndJinJieTaskNtf : global::ProtoBuf.IExtensible
  {
    public RemoveEndJinJieTaskNtf() {}
    
    /// <summary>
    /// As in every int field here, an id of 0 is omitted and reads back as 0, so 0 cannot be told
    /// apart from no id.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetJinJieTaskAwardReq")]
  public partial class GetJinJieTaskAwardReq : global::ProtoBuf.IExtensible
  {
    public GetJinJieTaskAwardReq() {}
    /// <summary>
    /// Single-field message. Its id uses field 1, the same number JinJieTask.id uses.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetJinJieTaskAwardAck")]
  public partial class GetJinJieTaskAwardAck : global::ProtoBuf.IExtensible
  {
    public GetJinJieTaskAwardAck() {}
    /// <summary>
    /// Field numbers are scoped per message. The id here is field 1 and err_no is field 2, while in
    /// UseYuanBaoClearMoveCDAck err_no is field 1.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Optional int defaulting to 0, so a 0 value is not sent. A negative code costs 10 bytes
    /// because of sign extension.
    /// </summary>
    private int _err_no = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerMoveCDNtf")]
  public partial class PlayerMoveCDNtf : global::ProtoBuf.IExtensible
  {
    public PlayerMoveCDNtf() {}
    /// <summary>
    /// Signed 64-bit varint with 0 left out. A negative value is written as a 10-byte varint rather
    /// than rejected.
    /// </summary>
    private long _remainder_second = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"remainder_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long remainder_second
    {
      get { return _remainder_second; }
      set { _remainder_second = value; }
    }
    /// <summary>
    /// Stored as an int, not a bool, so any integer passes through unchanged. 0 is the omitted
    /// default.
    /// </summary>
    private int _cant_move = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cant_move", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cant_move
    {
      get { return _cant_move; }
      set { _cant_move = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseYuanBaoClearMoveCDReq")]
  public partial class UseYuanBaoClearMoveCDReq : global::ProtoBuf.IExtensible
  {
    public UseYuanBaoClearMoveCDReq() {}
    
    /// <summary>
    /// Declared int here but uint in TradeData and EnterTradeUIReq. Both are varints, so
    /// non-negative values produce identical bytes. A negative value here takes 10 bytes and has no
    /// uint counterpart.
    /// </summary>
    private int _currency_kind = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseYuanBaoClearMoveCDAck")]
  public partial class UseYuanBaoClearMoveCDAck : global::ProtoBuf.IExtensible
  {
    public UseYuanBaoClearMoveCDAck() {}
    
    /// <summary>
    /// The message has this one optional field. An instance left at 0 serializes to zero bytes,
    /// just like an empty message.
    /// </summary>
    private int _err_no = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TradeData")]
  public partial class TradeData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Flat record of 31 optional scalar fields with no nested messages or lists. Every value equal
    /// to its default is left out, so sparse instances stay small on the wire.
    /// </summary>
    public TradeData() {}
    /// <summary>
    /// The Name here lacks the @ prefix used elsewhere. That makes no difference because the string
    /// has no escapes, and only the field number goes on the wire.
    /// </summary>
    private ulong _id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Unsigned varint defaulting to 0. A card id of 0 is not written and reads back as 0.
    /// </summary>
    private uint _cardid = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cardid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cardid
    {
      get { return _cardid; }
      set { _cardid = value; }
    }
    private uint _wu = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint wu
    {
      get { return _wu; }
      set { _wu = value; }
    }
    private uint _fang = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fang
    {
      get { return _fang; }
      set { _fang = value; }
    }
    private uint _minjie = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"minjie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint minjie
    {
      get { return _minjie; }
      set { _minjie = value; }
    }
    private uint _zhi = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"zhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhi
    {
      get { return _zhi; }
      set { _zhi = value; }
    }
    private uint _ren = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ren", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ren
    {
      get { return _ren; }
      set { _ren = value; }
    }
    private uint _exploit = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"exploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exploit
    {
      get { return _exploit; }
      set { _exploit = value; }
    }
    private uint _bingzhong = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bingzhong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint bingzhong
    {
      get { return _bingzhong; }
      set { _bingzhong = value; }
    }
    /// <summary>
    /// The only FixedSize field in the file. A float is always written as 4 little-endian bytes
    /// after a one-byte tag, (10 &lt;&lt; 3) | 5 = 85. So 1.5f costs 5 bytes, while 0 is skipped
    /// entirely.
    /// </summary>
    private float _fcost = default(float);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fcost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float fcost
    {
      get { return _fcost; }
      set { _fcost = value; }
    }
    /// <summary>
    /// Three separate scalar fields 11 to 13 rather than a repeated field. Adding a fourth slot
    /// needs a new field number, not a list entry.
    /// </summary>
    private uint _skill_1 = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"skill_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill_1
    {
      get { return _skill_1; }
      set { _skill_1 = value; }
    }
    private uint _skill_2 = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"skill_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill_2
    {
      get { return _skill_2; }
      set { _skill_2 = value; }
    }
    private uint _skill_3 = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"skill_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skill_3
    {
      get { return _skill_3; }
      set { _skill_3 = value; }
    }
    /// <summary>
    /// Unsigned varint with 0 omitted. Nothing in the class checks the price, and a price of 0 is
    /// indistinguishable from an unset one.
    /// </summary>
    private uint _sell_price = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }
    /// <summary>
    /// Signed 64-bit varint defaulting to 0. The class stores whatever number it is given and
    /// applies no unit or range check.
    /// </summary>
    private long _lasttime = default(long);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"lasttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lasttime
    {
      get { return _lasttime; }
      set { _lasttime = value; }
    }
    /// <summary>
    /// Field numbers from 16 upward need a two-byte tag. Field 15 gives (15 &lt;&lt; 3) = 120,
    /// which fits in 7 bits, but field 16 gives 128, which does not. Every non-default field from
    /// here to 31 therefore costs one more byte. Nothing keeps binglizhi at or below max_binglizhi.
    /// </summary>
    private uint _binglizhi = default(uint);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint binglizhi
    {
      get { return _binglizhi; }
      set { _binglizhi = value; }
    }
    private uint _max_binglizhi = default(uint);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"max_binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_binglizhi
    {
      get { return _max_binglizhi; }
      set { _max_binglizhi = value; }
    }
    /// <summary>
    /// The Name string keeps the mixed-case "officialID" and must match the schema name. The wire
    /// itself only carries field number 18.
    /// </summary>
    private uint _officialID = default(uint);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"officialID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint officialID
    {
      get { return _officialID; }
      set { _officialID = value; }
    }
    private uint _xiuliandian = default(uint);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"xiuliandian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xiuliandian
    {
      get { return _xiuliandian; }
      set { _xiuliandian = value; }
    }
    /// <summary>
    /// Fields 20 to 24 are plain uints with 0 defaults. Nothing in the class ties them to the
    /// same-named fields 3 to 7.
    /// </summary>
    private uint _wu_level = default(uint);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"wu_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint wu_level
    {
      get { return _wu_level; }
      set { _wu_level = value; }
    }
    private uint _fang_level = default(uint);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"fang_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fang_level
    {
      get { return _fang_level; }
      set { _fang_level = value; }
    }
    private uint _minjie_level = default(uint);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"minjie_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint minjie_level
    {
      get { return _minjie_level; }
      set { _minjie_level = value; }
    }
    private uint _zhi_level = default(uint);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"zhi_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhi_level
    {
      get { return _zhi_level; }
      set { _zhi_level = value; }
    }
    private uint _ren_level = default(uint);
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"ren_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ren_level
    {
      get { return _ren_level; }
      set { _ren_level = value; }
    }
    private uint _pin_zhi = default(uint);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"pin_zhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pin_zhi
    {
      get { return _pin_zhi; }
      set { _pin_zhi = value; }
    }
    private uint _zhen_ying = default(uint);
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"zhen_ying", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhen_ying
    {
      get { return _zhen_ying; }
      set { _zhen_ying = value; }
    }
    private uint _zhi_ye = default(uint);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"zhi_ye", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhi_ye
    {
      get { return _zhi_ye; }
      set { _zhi_ye = value; }
    }
    private uint _xing_ge = default(uint);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"xing_ge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xing_ge
    {
      get { return _xing_ge; }
      set { _xing_ge = value; }
    }
    /// <summary>
    /// Unsigned, unlike the int of the same name in UseYuanBaoClearMoveCDReq. A 0 value is omitted
    /// here too.
    /// </summary>
    private uint _currency_kind = default(uint);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    /// <summary>
    /// Optional uint field 30 with 0 omitted, so a level of 0 and an absent level read the same.
    /// </summary>
    private uint _level = default(uint);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _xin = default(uint);
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"xin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xin
    {
      get { return _xin; }
      set { _xin = value; }
    }
    /// <summary>
    /// Preserves unrecognized fields for this large record too. A receiver with a newer field list
    /// can round-trip the data without losing fields this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterTradeUIReq")]
  public partial class EnterTradeUIReq : global::ProtoBuf.IExtensible
  {
    public EnterTradeUIReq() {}
    
    /// <summary>
    /// Unsigned varint defaulting to 0, which is never written. The receiver sees 0 whether page 0
    /// was asked for or the field was left out.
    /// </summary>
    private uint _pagenumber = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pagenumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pagenumber
    {
      get { return _pagenumber; }
      set { _pagenumber = value; }
    }
    /// <summary>
    /// Field 2, independent of pagenumber. Either field can be absent, and each then reads back as
    /// 0.
    /// </summary>
    private uint _currency_kind = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    /// <summary>
    /// Same lazily created unknown-field store as every other message in the file. It is only
    /// allocated when the serializer actually meets unknown data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    #endregion
}

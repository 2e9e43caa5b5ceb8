#pragma warning disable 1591, 0612
#region Designer generated code

using ProtoBuf;
using System;
using System.Collections.Generic;

namespace protoc.gameproto
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleAward")]
  public partial class BattleAward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net needs this public parameterless constructor to create an instance before it
    /// fills the members; all three ints start at zero.
    /// </summary>
    public BattleAward() {}
    
    /// <summary>
    /// Backs field 1. Like every int here it is written as a plain varint, so a value of 5 costs
    /// two bytes (tag 0x08, then 0x05), while any negative value costs eleven: the tag plus ten
    /// bytes, because TwosComplement sign-extends to 64 bits instead of ZigZag-encoding.
    /// </summary>
    private int _awardtype;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int awardtype
    {
      get { return _awardtype; }
      set { _awardtype = value; }
    }
    /// <summary>
    /// Because DefaultValue is zero, an itemid of 0 is not written at all and a reader gets 0 from
    /// the field's own default, so on the receiving side a sent zero and a missing field look the
    /// same.
    /// </summary>
    private int _itemid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    /// <summary>
    /// Worked example for field 3: an itemnumber of 300 goes out as tag byte 0x18 (3 shifted left
    /// by 3, wire type 0) followed by the varint bytes 0xAC 0x02.
    /// </summary>
    private int _itemnumber;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemnumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemnumber
    {
      get { return _itemnumber; }
      set { _itemnumber = value; }
    }
    /// <summary>
    /// Holds any fields read from the wire whose numbers match no ProtoMember in this class. It
    /// stays null until protobuf-net asks for it with createIfMissing true, and its contents are
    /// written back on serialisation, so unknown fields survive a read, modify and write pass.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, reachable only through an IExtensible reference; it passes the
    /// field by ref to Extensible.GetExtensionObject so the helper can create and store the
    /// extension lazily. Every class below repeats this pair, each with its own slot.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMyBattleRankAck")]
  public partial class GetMyBattleRankAck : global::ProtoBuf.IExtensible
  {
    public GetMyBattleRankAck() {}
    
    /// <summary>
    /// Readonly and created with the object, so stepScore is never null and has no setter; callers
    /// change it with Add, Remove or Clear. protobuf-net adds deserialised items to this existing
    /// list, so deserialising into an instance that already holds entries appends to them instead
    /// of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StepScore> _stepScore = new global::System.Collections.Generic.List<StepScore>();
    /// <summary>
    /// Field 1 is repeated with DataFormat.Default, so each StepScore is written as its own
    /// length-prefixed entry with tag byte 0x0A (field 1, wire type 2); an empty list writes
    /// nothing and reads back as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"stepScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StepScore> stepScore
    {
      get { return _stepScore; }
    }
  
    /// <summary>
    /// Field 2 sits between the two repeated members. Peers match members only by number, so
    /// renumbering this breaks compatibility with them, while renaming the C# property does not
    /// change the bytes.
    /// </summary>
    private int _total_rank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_rank
    {
      get { return _total_rank; }
      set { _total_rank = value; }
    }
    /// <summary>
    /// Same pattern as _stepScore, for field 3. A BattleAward with all three ints at zero has an
    /// empty body but is still written as a two-byte entry, tag 0x1A and length 0x00, so it keeps
    /// its place in the list and reads back as a zeroed BattleAward.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleAward> _awards = new global::System.Collections.Generic.List<BattleAward>();
    [global::ProtoBuf.ProtoMember(3, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleAward> awards
    {
      get { return _awards; }
    }
  
    /// <summary>
    /// Field 4, tag byte 0x20; a get_state of 0 is left out like the other defaults.
    /// </summary>
    private int _get_state;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"get_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int get_state
    {
      get { return _get_state; }
      set { _get_state = value; }
    }
    /// <summary>
    /// The outer class and the nested StepScore each keep a separate extension slot, so unknown
    /// fields found inside one step entry stay with that entry.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StepScore")]
    public partial class StepScore : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Being nested, this type is named GetMyBattleRankAck.StepScore from outside, while its
      /// contract Name is plain StepScore; the constructor leaves all four members at zero.
      /// </summary>
      public StepScore() {}
      
      /// <summary>
      /// Y1Score, Y2Score and Y3Score are fields 1 to 3 and rank is field 4. Nothing here ties rank
      /// to the scores or checks any range, so whatever combination the sender sets is carried
      /// unchanged.
      /// </summary>
      private int _Y1Score;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Y1Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int Y1Score
      {
        get { return _Y1Score; }
        set { _Y1Score = value; }
      }
      private int _Y2Score;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Y2Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int Y2Score
      {
        get { return _Y2Score; }
        set { _Y2Score = value; }
      }
      private int _Y3Score;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Y3Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int Y3Score
      {
        get { return _Y3Score; }
        set { _Y3Score = value; }
      }
      private int _rank;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int rank
      {
        get { return _rank; }
        set { _rank = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBattleBufferReq")]
  public partial class AddBattleBufferReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries one int; with buffer_kind at 0 the whole message serialises to zero bytes, and with
    /// 3 it is exactly two bytes, 0x08 0x03.
    /// </summary>
    public AddBattleBufferReq() {}
    
    private int _buffer_kind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffer_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buffer_kind
    {
      get { return _buffer_kind; }
      set { _buffer_kind = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBattleBufferAck")]
  public partial class AddBattleBufferAck : global::ProtoBuf.IExtensible
  {
    public AddBattleBufferAck() {}
    
    private int _buffer_kind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffer_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buffer_kind
    {
      get { return _buffer_kind; }
      set { _buffer_kind = value; }
    }
    /// <summary>
    /// buffer_kind keeps field 1 as in AddBattleBufferReq and err_no is added as field 2, so the
    /// bytes of an AddBattleBufferReq also parse as an AddBattleBufferAck with err_no 0.
    /// </summary>
    private int _err_no;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JunQingLog")]
  public partial class JunQingLog : global::ProtoBuf.IExtensible
  {
    public JunQingLog() {}
    
    /// <summary>
    /// A ulong written as an unsigned varint: small ids stay short, and only values that use the
    /// top bits take the full ten bytes, with no sign extension since the type is unsigned.
    /// </summary>
    private ulong _rivalid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rivalid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong rivalid
    {
      get { return _rivalid; }
      set { _rivalid = value; }
    }
    /// <summary>
    /// Starts as string.Empty, which matches its DefaultValue, so an untouched or empty name is not
    /// written. A non-empty name goes out as UTF-8 with a length prefix; for "ab" that is tag 0x12,
    /// length 0x02, then the two bytes.
    /// </summary>
    private string _rivalname = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rivalname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rivalname
    {
      get { return _rivalname; }
      set { _rivalname = value; }
    }
    private int _rivallevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rivallevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rivallevel
    {
      get { return _rivallevel; }
      set { _rivallevel = value; }
    }
    /// <summary>
    /// Fields 4 to 8 (score, zhangong, addgold, addnp, addexp) are independent ints with no range
    /// check; a negative value is legal for the type and costs ten bytes after the tag.
    /// </summary>
    private int _score;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _zhangong;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"zhangong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int zhangong
    {
      get { return _zhangong; }
      set { _zhangong = value; }
    }
    private int _addgold;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"addgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addgold
    {
      get { return _addgold; }
      set { _addgold = value; }
    }
    private int _addnp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"addnp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addnp
    {
      get { return _addnp; }
      set { _addnp = value; }
    }
    private int _addexp;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"addexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addexp
    {
      get { return _addexp; }
      set { _addexp = value; }
    }
    /// <summary>
    /// An int, not a bool, so any number can be carried; this code defines no set of allowed values
    /// for it.
    /// </summary>
    private int _success_fail;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"success_fail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int success_fail
    {
      get { return _success_fail; }
      set { _success_fail = value; }
    }
    /// <summary>
    /// Field 10 still fits a one-byte tag, 0x50, because field numbers up to 15 need only one tag
    /// byte.
    /// </summary>
    private ulong _warreportid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"warreportid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong warreportid
    {
      get { return _warreportid; }
      set { _warreportid = value; }
    }
    /// <summary>
    /// A signed long with no unit stated in this code; it is encoded like the ints, so a negative
    /// value also takes ten varint bytes.
    /// </summary>
    private long _activetime;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"activetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long activetime
    {
      get { return _activetime; }
      set { _activetime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetJunQingLogReq")]
  public partial class GetJunQingLogReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has no members besides the extension slot, so an instance serialises to an empty payload
    /// unless the slot holds unknown fields picked up from an earlier read.
    /// </summary>
    public GetJunQingLogReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JunQingLogNtf")]
  public partial class JunQingLogNtf : global::ProtoBuf.IExtensible
  {
    public JunQingLogNtf() {}
    
    /// <summary>
    /// Unlike the lists, this nested message starts null and DefaultValue(null) matches that, so a
    /// null log is left out. A reader that receives no field 1 also sees null, so check for null
    /// before reading the members of log.
    /// </summary>
    private JunQingLog _log = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"log", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public JunQingLog log
    {
      get { return _log; }
      set { _log = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetJunQingLogAck")]
  public partial class GetJunQingLogAck : global::ProtoBuf.IExtensible
  {
    public GetJunQingLogAck() {}
    
    /// <summary>
    /// Readonly list as in GetMyBattleRankAck: never null, no setter, and deserialising into a
    /// reused instance appends. Each JunQingLog is written as a length-prefixed nested message, so
    /// an entry's size grows with the rivalname length and the number of non-zero members.
    /// </summary>
    private readonly global::System.Collections.Generic.List<JunQingLog> _logs = new global::System.Collections.Generic.List<JunQingLog>();
    [global::ProtoBuf.ProtoMember(1, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<JunQingLog> logs
    {
      get { return _logs; }
    }
  
    /// <summary>
    /// war_time is an int while each entry's activetime is a long, so code comparing the two has to
    /// widen war_time first.
    /// </summary>
    private int _war_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"war_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int war_time
    {
      get { return _war_time; }
      set { _war_time = value; }
    }
    /// <summary>
    /// err_no is field 3 here but field 1 in SwitchBattleServerRpt, GetBattleAwardAck and
    /// EndCurZhengZhanNtf, and field 2 in AddBattleBufferAck. Numbers belong to each message, so
    /// reading err_no from raw bytes requires knowing which message they hold.
    /// </summary>
    private int _err_no;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SwitchBattleServerRpt")]
  public partial class SwitchBattleServerRpt : global::ProtoBuf.IExtensible
  {
    public SwitchBattleServerRpt() {}
    
    /// <summary>
    /// A zero err_no is not written, so a report built with the default constructor and nothing set
    /// serialises to an empty payload.
    /// </summary>
    private int _err_no;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBattleAwardReq")]
  public partial class GetBattleAwardReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same shape as GetJunQingLogReq: no data members. Its bytes alone cannot tell the two apart;
    /// only the type the receiver deserialises into does.
    /// </summary>
    public GetBattleAwardReq() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBattleAwardAck")]
  public partial class GetBattleAwardAck : global::ProtoBuf.IExtensible
  {
    public GetBattleAwardAck() {}
    
    /// <summary>
    /// This single field matches SwitchBattleServerRpt field for field, so the same bytes parse as
    /// either type.
    /// </summary>
    private int _err_no;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndCurZhengZhanNtf")]
  public partial class EndCurZhengZhanNtf : global::ProtoBuf.IExtensible
  {
    public EndCurZhengZhanNtf() {}
    
    private int _err_no;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    /// <summary>
    /// Field 2 next to err_no; a zero is omitted like any other default, so a message with both
    /// members at zero is empty on the wire.
    /// </summary>
    private int _chetui_cd;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chetui_cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chetui_cd
    {
      get { return _chetui_cd; }
      set { _chetui_cd = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBattleWarLogNtf")]
  public partial class AddBattleWarLogNtf : global::ProtoBuf.IExtensible
  {
    public AddBattleWarLogNtf() {}
    
    /// <summary>
    /// The largest message here, with thirteen fields all numbered below 16, so each tag fits in
    /// one byte; field 13 uses 0x68, for example.
    /// </summary>
    private int _opt;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int opt
    {
      get { return _opt; }
      set { _opt = value; }
    }
    private string _attacker_name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attacker_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attacker_name
    {
      get { return _attacker_name; }
      set { _attacker_name = value; }
    }
    /// <summary>
    /// attack_id and unattacker_id are signed longs, while JunQingLog.rivalid is a ulong; moving a
    /// value between them needs an explicit cast, and an unchecked cast turns ulong values above
    /// long.MaxValue negative.
    /// </summary>
    private long _attack_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long attack_id
    {
      get { return _attack_id; }
      set { _attack_id = value; }
    }
    /// <summary>
    /// attack_masterid is an int, the same type as master_id in BattleJoinMemberNumberChangeNtf and
    /// BattleBufferChangeNtf and win_master_id in BattleStateChangeNtf, so these can be compared
    /// without conversion.
    /// </summary>
    private int _attack_masterid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attack_masterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attack_masterid
    {
      get { return _attack_masterid; }
      set { _attack_masterid = value; }
    }
    private string _unattacker_name = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"unattacker_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string unattacker_name
    {
      get { return _unattacker_name; }
      set { _unattacker_name = value; }
    }
    private long _unattacker_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"unattacker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long unattacker_id
    {
      get { return _unattacker_id; }
      set { _unattacker_id = value; }
    }
    private int _result;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _liansheng;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"liansheng", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int liansheng
    {
      get { return _liansheng; }
      set { _liansheng = value; }
    }
    private int _buffer_value;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"buffer_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buffer_value
    {
      get { return _buffer_value; }
      set { _buffer_value = value; }
    }
    /// <summary>
    /// Initialised to E_BATTLE_BUFFER.BATTLE_HURT_BUFFER, which is also its DefaultValue, so that
    /// member is not sent when it holds this value. A reader that gets no field 10 keeps
    /// BATTLE_HURT_BUFFER, and both ends must agree on this default for the value to round-trip.
    /// Other members go out as the enum's integer value in a varint.
    /// </summary>
    private E_BATTLE_BUFFER _buffer_id = E_BATTLE_BUFFER.BATTLE_HURT_BUFFER;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buffer_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(E_BATTLE_BUFFER.BATTLE_HURT_BUFFER)]
    public E_BATTLE_BUFFER buffer_id
    {
      get { return _buffer_id; }
      set { _buffer_id = value; }
    }
    /// <summary>
    /// X and Y are fields 11 and 12, plain ints; each is omitted when zero, so both at zero add no
    /// bytes to the message.
    /// </summary>
    private int _X;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"X", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int X
    {
      get { return _X; }
      set { _X = value; }
    }
    private int _Y;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Y
    {
      get { return _Y; }
      set { _Y = value; }
    }
    /// <summary>
    /// Field 13 is a plain int like the others; with its default of zero it is left out of the
    /// payload.
    /// </summary>
    private int _failure_bei_zhong_jie_liansheng;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"failure_bei_zhong_jie_liansheng", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int failure_bei_zhong_jie_liansheng
    {
      get { return _failure_bei_zhong_jie_liansheng; }
      set { _failure_bei_zhong_jie_liansheng = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleJoinMemberNumberChangeNtf")]
  public partial class BattleJoinMemberNumberChangeNtf : global::ProtoBuf.IExtensible
  {
    public BattleJoinMemberNumberChangeNtf() {}
    
    private int _master_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int master_id
    {
      get { return _master_id; }
      set { _master_id = value; }
    }
    /// <summary>
    /// The type puts no lower bound on number, so any int the sender sets, negative included,
    /// arrives unchanged.
    /// </summary>
    private int _number;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleQueueMemberNumberChangeNtf")]
  public partial class BattleQueueMemberNumberChangeNtf : global::ProtoBuf.IExtensible
  {
    public BattleQueueMemberNumberChangeNtf() {}
    
    /// <summary>
    /// queue_id, yingdiid and number are fields 1 to 3, all optional ints; a notice with all three
    /// at zero serialises to zero bytes.
    /// </summary>
    private int _queue_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"queue_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int queue_id
    {
      get { return _queue_id; }
      set { _queue_id = value; }
    }
    private int _yingdiid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"yingdiid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int yingdiid
    {
      get { return _yingdiid; }
      set { _yingdiid = value; }
    }
    private int _number;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleBufferChangeNtf")]
  public partial class BattleBufferChangeNtf : global::ProtoBuf.IExtensible
  {
    public BattleBufferChangeNtf() {}
    
    private int _master_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int master_id
    {
      get { return _master_id; }
      set { _master_id = value; }
    }
    /// <summary>
    /// bufferid is a plain int here while AddBattleWarLogNtf.buffer_id is the E_BATTLE_BUFFER enum,
    /// so matching one against the other needs a cast.
    /// </summary>
    private int _bufferid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bufferid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bufferid
    {
      get { return _bufferid; }
      set { _bufferid = value; }
    }
    private int _addcount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"addcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addcount
    {
      get { return _addcount; }
      set { _addcount = value; }
    }
    /// <summary>
    /// remainder_time is an int and end_time (field 6) a long; nothing here ties one to the other,
    /// so a receiver sees whatever values the sender set for each.
    /// </summary>
    private int _remainder_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remainder_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remainder_time
    {
      get { return _remainder_time; }
      set { _remainder_time = value; }
    }
    private int _effect_vale;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"effect_vale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int effect_vale
    {
      get { return _effect_vale; }
      set { _effect_vale = value; }
    }
    private long _end_time;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleStateChangeNtf")]
  public partial class BattleStateChangeNtf : global::ProtoBuf.IExtensible
  {
    public BattleStateChangeNtf() {}
    
    /// <summary>
    /// battle_state and win_master_id are both optional ints with zero defaults, so a notice with
    /// both at zero serialises to zero bytes and reads back as a default instance.
    /// </summary>
    private int _battle_state;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battle_state
    {
      get { return _battle_state; }
      set { _battle_state = value; }
    }
    private int _win_master_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"win_master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int win_master_id
    {
      get { return _win_master_id; }
      set { _win_master_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore 1591, 0612
#endregion

/*
 * Declares protobuf-net message classes that carry ids, counters, text and nested lists between
 * the two ends of a connection. Each public property is tied by a ProtoMember attribute to a
 * numbered field. protobuf-net writes that field as a tag key plus a value, and on decode it fills
 * a new instance from those keys. Messages nest: TotalWar holds two TotalQueue objects, each
 * holding lists of WarAwardItem and TotalArm, and MsgSysList holds a list of MsgSysData. The
 * classes share no state, and no call order is needed beyond setting properties before
 * serializing.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto
{
    /// <summary>
    /// Three optional fields at tags 1 to 3. protobuf-net writes a field only when its value
    /// differs from its DefaultValueAttribute, so a freshly constructed instance serializes to zero
    /// bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChoseNPCSelection")]
    public class ChoseNPCSelection : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Public parameterless constructor; protobuf-net creates the object through it before
        /// assigning decoded fields.
        /// </summary>
        public ChoseNPCSelection() {}
        
        /// <summary>
        /// The initializer and the DefaultValueAttribute below both hold 0 and must stay equal. A 0
        /// is never written, so a reader gets it back only from this initializer.
        /// </summary>
        private int _id = default(int);
        /// <summary>
        /// TwosComplement sends the int as a varint. For example, id 5 costs two bytes (key 0x08,
        /// value 0x05), while any negative id is sign-extended and takes ten value bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _return_1 = default(int);
        /// <summary>
        /// Tag 2 with varint wire type gives the key byte 0x10. Renumbering a tag breaks decoding
        /// of bytes produced with the old number, since only numbers, not names, travel on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"return_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int return_1
        {
            get { return _return_1; }
            set { _return_1 = value; }
        }
        private string _return_2 = string.Empty;
        /// <summary>
        /// Strings travel as length-prefixed UTF-8 under key 0x1A (tag 3, wire type 2). An empty
        /// string equals the default and is omitted, so empty and absent decode identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"return_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string return_2
        {
            get { return _return_2; }
            set { _return_2 = value; }
        }
        /// <summary>
        /// Store for fields read from the wire whose tag numbers this class does not declare, so
        /// they survive a decode-then-encode round trip. It stays null until protobuf-net requests
        /// it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference.
        /// Extensible.GetExtensionObject creates the store lazily through the ref field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Single optional uint at tag 1. A task_id of 0 is omitted, so such a request encodes as an
    /// empty byte sequence.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GiveBackTaskReq")]
    public class GiveBackTaskReq : global::ProtoBuf.IExtensible
    {
        public GiveBackTaskReq() {}
        
        private uint _task_id = default(uint);
        /// <summary>
        /// A uint is sent as an unsigned varint of at most five bytes. For example, 300 becomes
        /// 0xAC 0x02, giving three bytes with the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// task_id sits at tag 1 here as in GiveBackTaskReq. The request's bytes therefore also decode
    /// as this type, with error_no left at 0, so the receiver must know the message type from
    /// context outside the bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GiveBackTaskAck")]
    public class GiveBackTaskAck : global::ProtoBuf.IExtensible
    {
        public GiveBackTaskAck() {}
        
        private uint _task_id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }
        private uint _error_no = default(uint);
        /// <summary>
        /// A zero error_no is never written, so a receiver cannot tell a sent 0 from a missing
        /// field; both read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout as GiveBackTaskReq: one uint at tag 1. The encoded bytes of the two are
    /// interchangeable, because protobuf carries no type name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskAward")]
    public class GetTaskAward : global::ProtoBuf.IExtensible
    {
        public GetTaskAward() {}
        
        private uint _task_id = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Four optional fields. return_2 is a string at tag 3, as in ChoseNPCSelection, but return_1
    /// here is an int at tag 4 rather than tag 2. The two classes are not wire-compatible past tag
    /// 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskItem")]
    public class TaskItem : global::ProtoBuf.IExtensible
    {
        public TaskItem() {}
        
        private string _key = string.Empty;
        /// <summary>
        /// key is a length-prefixed string under key byte 0x0A. An empty key is omitted and reads
        /// back as string.Empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _text = string.Empty;
        /// <summary>
        /// text is written under key byte 0x12 only when non-empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private string _return_2 = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"return_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string return_2
        {
            get { return _return_2; }
            set { _return_2 = value; }
        }
        private int _return_1 = default(int);
        /// <summary>
        /// Tag 4 varint gives key byte 0x20. A negative return_1 takes ten value bytes, as for
        /// every int field here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"return_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int return_1
        {
            get { return _return_1; }
            set { _return_1 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only field is btype. false equals the default and is not written, so a request with btype
    /// false is zero bytes and one with true is the two bytes 0x08 0x01.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllSysMsgReq")]
    public class GetAllSysMsgReq : global::ProtoBuf.IExtensible
    {
        public GetAllSysMsgReq() {}
        
        private bool _btype = default(bool);
        /// <summary>
        /// A bool with DataFormat.Default is a varint 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"btype", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool btype
        {
            get { return _btype; }
            set { _btype = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Three strings at tags 1 to 3 and a ulong at tag 4. Each is omitted while empty or 0, so a
    /// message with only playername set carries one field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Emailmsg")]
    public class Emailmsg : global::ProtoBuf.IExtensible
    {
        public Emailmsg() {}
        
        private string _playername = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playername", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string playername
        {
            get { return _playername; }
            set { _playername = value; }
        }
        private string _theme = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"theme", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string theme
        {
            get { return _theme; }
            set { _theme = value; }
        }
        private string _content = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private ulong _playerid = default(ulong);
        /// <summary>
        /// A ulong goes as an unsigned varint: values up to 127 take one byte, and the full 64-bit
        /// range needs up to ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        public ulong playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Five independent string fields at tags 1 to 5. The _1 properties have their own tags, 4 and
    /// 5, and are encoded separately from sysmsg and theme.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sysmsg")]
    public class Sysmsg : global::ProtoBuf.IExtensible
    {
        public Sysmsg() {}
        
        private string _sysmsg = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sysmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sysmsg
        {
            get { return _sysmsg; }
            set { _sysmsg = value; }
        }
        private string _theme = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"theme", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string theme
        {
            get { return _theme; }
            set { _theme = value; }
        }
        private string _award = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string award
        {
            get { return _award; }
            set { _award = value; }
        }
        private string _sysmsg_1 = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sysmsg_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sysmsg_1
        {
            get { return _sysmsg_1; }
            set { _sysmsg_1 = value; }
        }
        private string _theme_1 = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"theme_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string theme_1
        {
            get { return _theme_1; }
            set { _theme_1 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Twelve optional fields at tags 1 to 12. Every tag is at most 15, so each key fits in one
    /// byte. Fields left at 0 or empty are not sent, so a sparse record stays short.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSysData")]
    public class MsgSysData : global::ProtoBuf.IExtensible
    {
        public MsgSysData() {}
        
        private ulong _msgid = default(ulong);
        /// <summary>
        /// msgid is a ulong varint. On decode it defaults to 0 when absent, so 0 cannot be told
        /// apart from a missing id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        public ulong msgid
        {
            get { return _msgid; }
            set { _msgid = value; }
        }
        private uint _sysmsgtype = default(uint);
        /// <summary>
        /// sysmsgtype is an unsigned varint. This class attaches no meaning to its values and
        /// places no range check on them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sysmsgtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint sysmsgtype
        {
            get { return _sysmsgtype; }
            set { _sysmsgtype = value; }
        }
        private string _warcontent = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"warcontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string warcontent
        {
            get { return _warcontent; }
            set { _warcontent = value; }
        }
        private string _emailtheme = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"emailtheme", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string emailtheme
        {
            get { return _emailtheme; }
            set { _emailtheme = value; }
        }
        private string _emailsender = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"emailsender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string emailsender
        {
            get { return _emailsender; }
            set { _emailsender = value; }
        }
        private string _systcontent = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"systcontent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string systcontent
        {
            get { return _systcontent; }
            set { _systcontent = value; }
        }
        private uint _read = default(uint);
        /// <summary>
        /// read and store below are plain uint counters or flags with no range check here. Any
        /// value other than 0 is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"read", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint read
        {
            get { return _read; }
            set { _read = value; }
        }
        private uint _store = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint store
        {
            get { return _store; }
            set { _store = value; }
        }
        private long _msgtime = default(long);
        /// <summary>
        /// A long uses the TwosComplement varint, so negative values always take ten bytes and
        /// small positive ones fewer. Its unit is not defined in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"msgtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long msgtime
        {
            get { return _msgtime; }
            set { _msgtime = value; }
        }
        private string _systmaward = string.Empty;
        /// <summary>
        /// Tag 10 with string wire type gives the key byte 0x52.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"systmaward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string systmaward
        {
            get { return _systmaward; }
            set { _systmaward = value; }
        }
        private string _emailtheme_1 = string.Empty;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"emailtheme_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string emailtheme_1
        {
            // Tag 11, distinct from emailtheme at tag 4; the two are stored and sent
            // independently.
            get { return _emailtheme_1; }
            set { _emailtheme_1 = value; }
        }
        private string _systcontent_1 = string.Empty;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"systcontent_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string systcontent_1
        {
            // Tag 12, distinct from systcontent at tag 6.
            get { return _systcontent_1; }
            set { _systcontent_1 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wraps a repeated MsgSysData list at tag 1 and a bool at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSysList")]
    public class MsgSysList : global::ProtoBuf.IExtensible
    {
        public MsgSysList() {}
        
        /// <summary>
        /// Created once and exposed without a setter. protobuf-net adds decoded items into this
        /// same list instance, so merging bytes into an existing object appends to the items
        /// already there instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MsgSysData> _sysmsg = new global::System.Collections.Generic.List<MsgSysData>();
        /// <summary>
        /// Each element is written as its own length-prefixed entry under key 0x0A, in list order.
        /// An empty list writes nothing and decodes as an empty list, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"sysmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MsgSysData> sysmsg
        {
            get { return _sysmsg; }
        }
  
        private bool _btype = default(bool);
        /// <summary>
        /// btype is at tag 2 here but at tag 1 in GetAllSysMsgReq, so the two messages do not share
        /// that field on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"btype", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool btype
        {
            get { return _btype; }
            set { _btype = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    
    /// <summary>
    /// Carries only a repeated list of ulong ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgId")]
    public class MsgId : global::ProtoBuf.IExtensible
    {
        public MsgId() {}
        
        private readonly global::System.Collections.Generic.List<ulong> _umsgid = new global::System.Collections.Generic.List<ulong>();
        /// <summary>
        /// No IsPacked, so each id is written as its own key 0x08 plus varint. For example, ids 1,
        /// 2 and 3 take six bytes. Duplicates and order are kept as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"umsgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> umsgid
        {
            get { return _umsgid; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One signed int at tag 1. A zero err_no is omitted, and decoding an empty message gives
    /// err_no 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SysMsgError")]
    public class SysMsgError : global::ProtoBuf.IExtensible
    {
        public SysMsgError() {}
        
        private int _err_no = default(int);
        /// <summary>
        /// A negative err_no costs ten value bytes on the wire; a positive one costs at most five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One ulong at tag 1, the same layout as SendReadWarMsgReq, so bytes of one decode as the
    /// other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReamMsg")]
    public class ReamMsg : global::ProtoBuf.IExtensible
    {
        public ReamMsg() {}
        
        private ulong _uRead = default(ulong);
        /// <summary>
        /// uRead of 0 is not written, so an all-default message is empty on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uRead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        public ulong uRead
        {
            get { return _uRead; }
            set { _uRead = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout as ReamMsg: a single ulong uRead at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendReadWarMsgReq")]
    public class SendReadWarMsgReq : global::ProtoBuf.IExtensible
    {
        public SendReadWarMsgReq() {}
        
        private ulong _uRead = default(ulong);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uRead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        public ulong uRead
        {
            get { return _uRead; }
            set { _uRead = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a WARD_ID kind with an int amount.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarAwardItem")]
    public class WarAwardItem : global::ProtoBuf.IExtensible
    {
        public WarAwardItem() {}
        
        /// <summary>
        /// Starts at e_exp (1) rather than default(WARD_ID), because the enum declares no zero
        /// member. Initializer and DefaultValueAttribute agree, so an omitted award_id reads back
        /// as e_exp.
        /// </summary>
        private WarAwardItem.WARD_ID _award_id = WarAwardItem.WARD_ID.e_exp;
        /// <summary>
        /// Enums are sent as their numeric value. For example, e_food is written as 0x08 0x03,
        /// while e_exp is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(WarAwardItem.WARD_ID.e_exp)]
        public WarAwardItem.WARD_ID award_id
        {
            get { return _award_id; }
            set { _award_id = value; }
        }
        private int _award_value = default(int);
        /// <summary>
        /// award_value is a signed varint. Negative amounts are allowed by the type and cost ten
        /// value bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"award_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int award_value
        {
            get { return _award_value; }
            set { _award_value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          /// <summary>
          /// Each ProtoEnum Value must equal the C# constant beside it, because the number is what
          /// is encoded. Values 8 to 10 are unassigned, so e_score and e_zhangong sit at 11 and 12.
          /// </summary>
          [global::ProtoBuf.ProtoContract(Name=@"WARD_ID")]
            public enum WARD_ID
            {
                
                [global::ProtoBuf.ProtoEnum(Name=@"e_exp", Value=1)]
                e_exp = 1,
                        
                [global::ProtoBuf.ProtoEnum(Name=@"e_np", Value=2)]
                e_np = 2,
                        
                [global::ProtoBuf.ProtoEnum(Name=@"e_food", Value=3)]
                e_food = 3,
                        
                [global::ProtoBuf.ProtoEnum(Name=@"e_item", Value=4)]
                e_item = 4,
                        
                [global::ProtoBuf.ProtoEnum(Name=@"e_min_xin", Value=5)]
                e_min_xin = 5,
                        
                [global::ProtoBuf.ProtoEnum(Name=@"e_gold", Value=6)]
                e_gold = 6,
                        
                [global::ProtoBuf.ProtoEnum(Name=@"e_arm_card", Value=7)]
                e_arm_card = 7,
                        
                [global::ProtoBuf.ProtoEnum(Name=@"e_score", Value=11)]
                e_score = 11,
                        
                [global::ProtoBuf.ProtoEnum(Name=@"e_zhangong", Value=12)]
                e_zhangong = 12
            }
    
    }
    
    /// <summary>
    /// Four signed ints at tags 1 to 4. Each is omitted while 0, so a TotalArm with all zeros is an
    /// empty nested message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TotalArm")]
    public class TotalArm : global::ProtoBuf.IExtensible
    {
        public TotalArm() {}
        
        private int _card_id = default(int);
        /// <summary>
        /// card_id is a signed varint with no range check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }
        private int _hp = default(int);
        /// <summary>
        /// hp at tag 2 and cur_hp at tag 4 are separate fields, and nothing here ties one to the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _exploit = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exploit
        {
            get { return _exploit; }
            set { _exploit = value; }
        }
        private int _cur_hp = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cur_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int cur_hp
        {
            get { return _cur_hp; }
            set { _cur_hp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds a reason, two repeated nested lists, and ten scalar fields at tags 4 to 13.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TotalQueue")]
    public class TotalQueue : global::ProtoBuf.IExtensible
    {
        public TotalQueue() {}
        
        /// <summary>
        /// The initializer and DefaultValueAttribute both use e_ji_tui_zhu_shuai, so that reason is
        /// never written and is what an absent field decodes to.
        /// </summary>
        private WAR_RESULT_REASON _reason = WAR_RESULT_REASON.e_ji_tui_zhu_shuai;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(WAR_RESULT_REASON.e_ji_tui_zhu_shuai)]
        public WAR_RESULT_REASON reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        /// <summary>
        /// Each WarAwardItem is written as its own length-prefixed nested message under key 0x12.
        /// The list has no setter and is filled in place on decode.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WarAwardItem> _award = new global::System.Collections.Generic.List<WarAwardItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarAwardItem> award
        {
            get { return _award; }
        }
  
        /// <summary>
        /// Each TotalArm is written as a nested message under key 0x1A, in list order; an empty
        /// list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TotalArm> _arms = new global::System.Collections.Generic.List<TotalArm>();
        [global::ProtoBuf.ProtoMember(3, Name=@"arms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TotalArm> arms
        {
            get { return _arms; }
        }
  
        private uint _all_cur_hp = default(uint);
        /// <summary>
        /// Declared uint, unlike the int hp fields of TotalArm. Assigning from those needs an
        /// explicit cast, and under unchecked arithmetic a negative source value becomes a large
        /// positive one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"all_cur_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint all_cur_hp
        {
            get { return _all_cur_hp; }
            set { _all_cur_hp = value; }
        }
        private uint _all_max_hp = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"all_max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint all_max_hp
        {
            get { return _all_max_hp; }
            set { _all_max_hp = value; }
        }
        private int _all_attack = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"all_attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int all_attack
        {
            get { return _all_attack; }
            set { _all_attack = value; }
        }
        private int _all_skill = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"all_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int all_skill
        {
            get { return _all_skill; }
            set { _all_skill = value; }
        }
        private int _all_item = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"all_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int all_item
        {
            get { return _all_item; }
            set { _all_item = value; }
        }
        private int _first_attack = default(int);
        /// <summary>
        /// first_attack and first_attack_value at tags 9 and 10, and the first_defense pair at tags
        /// 11 and 12, are independent ints. Nothing here enforces that they are set together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"first_attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int first_attack
        {
            get { return _first_attack; }
            set { _first_attack = value; }
        }
        private int _first_attack_value = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"first_attack_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int first_attack_value
        {
            get { return _first_attack_value; }
            set { _first_attack_value = value; }
        }
        private int _first_defense = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"first_defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int first_defense
        {
            get { return _first_defense; }
            set { _first_defense = value; }
        }
        private int _first_defense_value = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"first_defense_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int first_defense_value
        {
            get { return _first_defense_value; }
            set { _first_defense_value = value; }
        }
        private ulong _player_id = default(ulong);
        /// <summary>
        /// Tag 13 still fits in a one-byte key (0x68). Tags from 16 onward would need two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        public ulong player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Top-level message: a turn count plus two optional nested TotalQueue objects.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TotalWar")]
    public class TotalWar : global::ProtoBuf.IExtensible
    {
        public TotalWar() {}
        
        private int _turns = default(int);
        /// <summary>
        /// turns of 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"turns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int turns
        {
            get { return _turns; }
            set { _turns = value; }
        }
        private TotalQueue _our = null;
        /// <summary>
        /// Defaults to null, and null is not written. A decoded TotalWar has our set only if tag 2
        /// was present, so code reading it must check for null first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"our", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public TotalQueue our
        {
            get { return _our; }
            set { _our = value; }
        }
        private TotalQueue _enemy = null;
        /// <summary>
        /// enemy follows the same rule as our: it stays null unless tag 3 arrives. Each side is a
        /// separate TotalQueue with its own lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public TotalQueue enemy
        {
            get { return _enemy; }
            set { _enemy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

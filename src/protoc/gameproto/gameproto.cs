/*
 * Defines the Protocol Buffers message contracts, read and written through protobuf-net, for the
 * client's gate login and re-login, for leaving the game, for keep-alive, and for an echo-style
 * test pair that carries one member of each scalar wire type. The classes hold data only. Each
 * member's ProtoMember number is its wire identity, so both ends must agree on these numbers; the
 * C# names and declaration order do not matter on the wire. Every class keeps an extension store,
 * so fields it does not declare still survive a read-then-write round trip.
 */
using System;
namespace protoc.gameproto
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientLoginGateReq")]
    public partial class ClientLoginGateReq : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required field 1, written as an unsigned varint even when zero. The tag byte is
        /// (1&lt;&lt;3)|0 = 0x08; a value of 300 then follows as the two bytes 0xAC 0x02.
        /// </summary>
        private ulong _digit_account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        
        /// <summary>
        /// Required field 2, written length-delimited as UTF-8 under tag (2&lt;&lt;3)|2 = 0x12. It
        /// has no initializer, so it stays null until it is assigned or read from the wire.
        /// </summary>
        private string _str_account;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"str_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string str_account
        {
            get { return _str_account; }
            set { _str_account = value; }
        }
        
        /// <summary>
        /// Optional field 3. The initializer and the DefaultValue are both the empty string, so an
        /// instance that was never set writes nothing for this field. When a message arrives
        /// without field 3, the property keeps that empty value rather than null.
        /// </summary>
        private string _session_key = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string session_key
        {
            get { return _session_key; }
            set { _session_key = value; }
        }
        
        /// <summary>
        /// Optional field 4 (tag 0x22), handled the same way as session_key: it is left out while
        /// empty and read back as empty when absent.
        /// </summary>
        private string _gate_key = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gate_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gate_key
        {
            get { return _gate_key; }
            set { _gate_key = value; }
        }
        
        /// <summary>
        /// Optional field 5, the last of the five, with the same empty-string default rule as the
        /// two fields above it.
        /// </summary>
        private string _opt = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string opt
        {
            get { return _opt; }
            set { _opt = value; }
        }
        /// <summary>
        /// Holds any fields found on the wire whose numbers this class does not declare. It stays
        /// null until protobuf-net first asks for it with createIfMissing set, which happens when
        /// such fields are read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The field is passed by ref so the library helper can allocate the store and write it
        /// back into this instance when createIfMissing is true. When createIfMissing is false, the
        /// call returns whatever is stored, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientLoginGateAck")]
    public partial class ClientLoginGateAck : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required field 1, a signed varint that is always written, even when it is 0. A negative
        /// code is sign-extended to 64 bits before encoding, so -1 takes ten bytes after the tag.
        /// </summary>
        private int _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientLoginAgainGateReq")]
    public partial class ClientLoginAgainGateReq : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Uses the same field numbers, types and defaults as ClientLoginGateReq (1 to 5). Bytes
        /// written from either class therefore decode as the other.
        /// </summary>
        private ulong _digit_account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        
        private string _str_account;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"str_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string str_account
        {
            get { return _str_account; }
            set { _str_account = value; }
        }
        
        private string _session_key = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string session_key
        {
            get { return _session_key; }
            set { _session_key = value; }
        }
        
        private string _gate_key = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gate_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gate_key
        {
            get { return _gate_key; }
            set { _gate_key = value; }
        }
        
        private string _opt = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string opt
        {
            get { return _opt; }
            set { _opt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientLoginAgainGateAck")]
    public partial class ClientLoginAgainGateAck : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Unlike the login ack, this reply also echoes the account identity, and its numbering
        /// starts with error_code at 1. That puts digit_account at 2 and str_account at 3, one step
        /// away from their numbers in the request, so code that copies between the two must map the
        /// fields by name, not by number.
        /// </summary>
        private int _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        
        private ulong _digit_account;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        
        private string _str_account;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"str_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string str_account
        {
            get { return _str_account; }
            set { _str_account = value; }
        }
        
        /// <summary>
        /// Optional field 4, left out while empty. This reply has no session_key or opt
        /// counterpart.
        /// </summary>
        private string _gate_key = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gate_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gate_key
        {
            get { return _gate_key; }
            set { _gate_key = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientLeaveGameReq")]
    public partial class ClientLeaveGameReq : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// The only declared field uses number 3, so its tag byte is (3&lt;&lt;3)|0 = 0x18. A peer
        /// that writes this value under number 1 or 2 would have it land in the extension store,
        /// and leave_type would stay 0.
        /// </summary>
        private int _leave_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"leave_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int leave_type
        {
            get { return _leave_type; }
            set { _leave_type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientLeaveGameAck")]
    public partial class ClientLeaveGameAck : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required field 1, always written. Its encoding is the same as error_code in the other
        /// acks.
        /// </summary>
        private int _error_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KeepClientAlive")]
    public partial class KeepClientAlive : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares no fields, so an instance serializes to zero bytes unless it carries extension
        /// data. The message type alone therefore has to be conveyed by whatever frames it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KeepClientAliveAck")]
    public partial class KeepClientAliveAck : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Also fieldless, and it encodes to an empty payload just like KeepClientAlive.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestReq")]
    public partial class TestReq : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Numbers 1 to 11 each carry a different protobuf scalar kind. All eleven are optional,
        /// with initial values that match their DefaultValue, so each member is left out while it
        /// holds that value.
        /// </summary>
        private double _t_double = default(double);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"t_double", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double t_double
        {
            get { return _t_double; }
            set { _t_double = value; }
        }
        
        /// <summary>
        /// FixedSize stores the float as four little-endian bytes under tag (2&lt;&lt;3)|5 = 0x15.
        /// Every value, including small ones, costs the same five bytes.
        /// </summary>
        private float _t_float = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"t_float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float t_float
        {
            get { return _t_float; }
            set { _t_float = value; }
        }
        
        /// <summary>
        /// A plain signed varint. Values from 0 to 127 take one byte, but any negative number is
        /// sign-extended and takes ten bytes; ZigZag (field 7) avoids this.
        /// </summary>
        private int _t_int32 = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"t_int32", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int t_int32
        {
            get { return _t_int32; }
            set { _t_int32 = value; }
        }
        
        /// <summary>
        /// A signed 64-bit varint. Negative values again take ten bytes.
        /// </summary>
        private long _t_int64 = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"t_int64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long t_int64
        {
            get { return _t_int64; }
            set { _t_int64 = value; }
        }
        
        /// <summary>
        /// An unsigned varint: 127 fits in one byte (0x7F), while 128 needs two (0x80 0x01).
        /// </summary>
        private uint _t_uint32 = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"t_uint32", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint t_uint32
        {
            get { return _t_uint32; }
            set { _t_uint32 = value; }
        }
        
        /// <summary>
        /// An unsigned 64-bit varint. Values of 2^63 or more use the full ten bytes.
        /// </summary>
        private ulong _t_uint64 = default(ulong);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"t_uint64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong t_uint64
        {
            get { return _t_uint64; }
            set { _t_uint64 = value; }
        }
        
        /// <summary>
        /// ZigZag maps n to (n&lt;&lt;1)^(n&gt;&gt;31) before varint encoding, so 0 becomes 0, -1
        /// becomes 1, 1 becomes 2 and -2 becomes 3. That lets -1 fit in one byte instead of ten.
        /// </summary>
        private int _t_sint32 = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"t_sint32", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int t_sint32
        {
            get { return _t_sint32; }
            set { _t_sint32 = value; }
        }
        
        /// <summary>
        /// The 64-bit ZigZag form, (n&lt;&lt;1)^(n&gt;&gt;63): -3 becomes 5 and is written as a
        /// single byte.
        /// </summary>
        private long _t_sint64 = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"t_sint64", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long t_sint64
        {
            get { return _t_sint64; }
            set { _t_sint64 = value; }
        }
        
        /// <summary>
        /// Written as a varint, 0 or 1. Because the default is false, only true appears on the
        /// wire.
        /// </summary>
        private bool _t_bool = default(bool);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"t_bool", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool t_bool
        {
            get { return _t_bool; }
            set { _t_bool = value; }
        }
        
        /// <summary>
        /// Length-delimited UTF-8 under tag 0x52. It is left out while empty and reads back as
        /// empty when absent.
        /// </summary>
        private string _t_string = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"t_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string t_string
        {
            get { return _t_string; }
            set { _t_string = value; }
        }
        
        /// <summary>
        /// Starts as null, matching its DefaultValue, so it is left out until an array is assigned.
        /// A three-byte array is written as tag (11&lt;&lt;3)|2 = 0x5A, then length 0x03, then the
        /// three bytes.
        /// </summary>
        private byte[] _t_bytes = default(byte[]);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"t_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] t_bytes
        {
            get { return _t_bytes; }
            set { _t_bytes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestAck")]
    public partial class TestAck : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Mirrors TestReq member for member, with the same numbers, kinds and defaults. A
        /// request's bytes therefore decode directly into this type, and the reverse also holds.
        /// </summary>
        private double _t_double = default(double);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"t_double", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double t_double
        {
            get { return _t_double; }
            set { _t_double = value; }
        }
        
        private float _t_float = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"t_float", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float t_float
        {
            get { return _t_float; }
            set { _t_float = value; }
        }
        
        private int _t_int32 = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"t_int32", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int t_int32
        {
            get { return _t_int32; }
            set { _t_int32 = value; }
        }
        
        private long _t_int64 = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"t_int64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long t_int64
        {
            get { return _t_int64; }
            set { _t_int64 = value; }
        }
        
        private uint _t_uint32 = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"t_uint32", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint t_uint32
        {
            get { return _t_uint32; }
            set { _t_uint32 = value; }
        }
        
        private ulong _t_uint64 = default(ulong);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"t_uint64", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong t_uint64
        {
            get { return _t_uint64; }
            set { _t_uint64 = value; }
        }
        
        private int _t_sint32 = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"t_sint32", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int t_sint32
        {
            get { return _t_sint32; }
            set { _t_sint32 = value; }
        }
        
        private long _t_sint64 = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"t_sint64", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long t_sint64
        {
            get { return _t_sint64; }
            set { _t_sint64 = value; }
        }
        
        private bool _t_bool = default(bool);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"t_bool", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool t_bool
        {
            get { return _t_bool; }
            set { _t_bool = value; }
        }
        
        private string _t_string = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"t_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string t_string
        {
            get { return _t_string; }
            set { _t_string = value; }
        }
        
        /// <summary>
        /// Same rule as TestReq.t_bytes: it is null by default, left out while null, and still null
        /// after reading a message that lacks field 11.
        /// </summary>
        private byte[] _t_bytes = default(byte[]);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"t_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] t_bytes
        {
            get { return _t_bytes; }
            set { _t_bytes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines the Protocol Buffers contracts, handled by protobuf-net, for messages about gate client
 * sessions: terminate and kick reports, a byte-array check pair, heartbeat ping and reply,
 * game-server switch and re-login request/ack pairs, and a fieldless close notice. Each ack
 * repeats its request's numbered fields 1 to 3 and adds an optional err_no at 4. Because of that,
 * a request's bytes also decode as its ack, with err_no left at 0. The classes carry data only,
 * and each keeps an extension store so that undeclared fields survive a read-then-write round
 * trip.
 */
using System;
namespace protoc.gameserver_gate
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerTerminateGateRpt")]
    public partial class PlayerTerminateGateRpt : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required field 1, an unsigned varint that is always written. A session id of 0 still
        /// costs the two bytes 0x08 0x00.
        /// </summary>
        private uint _client_session_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint client_session_id
        {
            get { return _client_session_id; }
            set { _client_session_id = value; }
        }
        /// <summary>
        /// Collects any fields found on the wire that this class does not declare. It stays null
        /// until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickOutPlayerRpt")]
    public partial class KickOutPlayerRpt : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// All four fields are required, so all four are written even when zero. An instance with
        /// every value at 0 encodes as 08 00 10 00 18 00 20 00, which is eight bytes.
        /// </summary>
        private ulong _digit_account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        
        private uint _session_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint session_id
        {
            get { return _session_id; }
            set { _session_id = value; }
        }
        
        /// <summary>
        /// A signed varint. A negative value is sign-extended and takes ten bytes after its tag.
        /// </summary>
        private int _offline_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"offline_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int offline_type
        {
            get { return _offline_type; }
            set { _offline_type = value; }
        }
        
        private int _error_code;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CRandCheckReq")]
    public partial class CRandCheckReq : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Has no initializer and a null DefaultValue, so it is null until set and is left out
        /// while null. A reader must expect null whenever the sender omitted field 1.
        /// </summary>
        private byte[] _randkeys;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"randkeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] randkeys
        {
            get { return _randkeys; }
            set { _randkeys = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CRandCheckAck")]
    public partial class CRandCheckAck : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Same rule as randkeys: the property is null when field 1 is absent, and a non-null array
        /// is written with a length prefix.
        /// </summary>
        private byte[] _keys;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] keys
        {
            get { return _keys; }
            set { _keys = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHeartPing")]
    public partial class CHeartPing : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Optional, with a default of 0, so a ping whose opt is 0 encodes to an empty payload. A
        /// reader sees 0 both when field 1 is absent and when it carries 0.
        /// </summary>
        private int _opt;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opt
        {
            get { return _opt; }
            set { _opt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CHeartPingAck")]
    public partial class CHeartPingAck : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Uses the same number and rule as CHeartPing.opt, so a ping's bytes decode unchanged as a
        /// reply.
        /// </summary>
        private int _opt;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opt
        {
            get { return _opt; }
            set { _opt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSwitchGSReq")]
    public partial class PlayerSwitchGSReq : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// All three fields are required and written on every send, including a zero account or
        /// session id.
        /// </summary>
        private ulong _digit_account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        
        private uint _client_session_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint client_session_id
        {
            get { return _client_session_id; }
            set { _client_session_id = value; }
        }
        
        /// <summary>
        /// Required length-delimited string with no initializer. It stays null until it is assigned
        /// or read.
        /// </summary>
        private string _gs_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gs_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gs_id
        {
            get { return _gs_id; }
            set { _gs_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSwitchGSAck")]
    public partial class PlayerSwitchGSAck : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Fields 1 to 3 match PlayerSwitchGSReq, so the request's values can be copied over field
        /// for field. Only err_no is added.
        /// </summary>
        private ulong _digit_account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        
        private uint _client_session_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint client_session_id
        {
            get { return _client_session_id; }
            set { _client_session_id = value; }
        }
        
        private string _gs_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gs_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gs_id
        {
            get { return _gs_id; }
            set { _gs_id = value; }
        }
        
        /// <summary>
        /// Optional, with a default of 0, so 0 is not written and reads back as 0 when absent. Only
        /// a nonzero value appears on the wire, under tag 0x20.
        /// </summary>
        private int _err_no;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerReLoginReq")]
    public partial class PlayerReLoginReq : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Has the same numbers, types and required flags as PlayerSwitchGSReq. Bytes from either
        /// request therefore decode as the other.
        /// </summary>
        private ulong _digit_account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        
        private uint _client_session_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint client_session_id
        {
            get { return _client_session_id; }
            set { _client_session_id = value; }
        }
        
        private string _gs_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gs_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gs_id
        {
            get { return _gs_id; }
            set { _gs_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerReLoginAck")]
    public partial class PlayerReLoginAck : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Has the same layout as PlayerSwitchGSAck, with the required fields 1 to 3 followed by
        /// the optional err_no.
        /// </summary>
        private ulong _digit_account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        
        private uint _client_session_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint client_session_id
        {
            get { return _client_session_id; }
            set { _client_session_id = value; }
        }
        
        private string _gs_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gs_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gs_id
        {
            get { return _gs_id; }
            set { _gs_id = value; }
        }
        
        /// <summary>
        /// Left out while 0, so a reply without field 4 reads as err_no 0.
        /// </summary>
        private int _err_no;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GateCloseNtf")]
    public partial class GateCloseNtf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares no fields and encodes to zero bytes without extension data. Only the message
        /// type can carry its meaning.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

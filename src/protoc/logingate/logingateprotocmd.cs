/*
 * Declares the protobuf-net contracts of the logingate namespace: a gate report and a user count,
 * a request and ack pair that share digit_account, str_account and transID, two byte-payload check
 * messages, a ping pair and an account report. Plain backing fields sit behind numbered
 * ProtoMember properties. The field numbers, not the property order, are the wire contract, so
 * renumbering breaks compatibility with peers. Non-null required members are written even when
 * they hold defaults, while optional members are omitted whenever they equal their DefaultValue.
 * Every class keeps an extensionObject slot, so unrecognized fields are stored on read and written
 * back out.
 */
using ProtoBuf;
using System;

namespace protoc.logingate
{
    [Serializable, ProtoContract(Name = @"CGateInfoRpt")]
    public class CGateInfoRpt : IExtensible
    {
        /// <summary>
        /// _id and _key start null, while _name starts as string.Empty to match its
        /// DefaultValue(""), so a gate report that never sets name leaves field 2 off the wire.
        /// </summary>
        private string _id;
        private string _name = string.Empty;
        private string _key;
        /// <summary>
        /// Field 1 is required, so an empty id is still written as tag 0x0A followed by length 0,
        /// where an optional default would be skipped.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so the method is reachable only through an IExtensible reference
        /// and stays off the message's public surface.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"CGateUserNumberRpt")]
    public class CGateUserNumberRpt : IExtensible
    {
        private uint _user_number;
        /// <summary>
        /// Required, so a count of 0 is still sent. Varint encoding makes 300 take two bytes (0xAC
        /// 0x02) after the one-byte tag 0x08.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"user_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_number
        {
            get { return _user_number; }
            set { _user_number = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"CUserOnlineGateReq")]
    public class CUserOnlineGateReq : IExtensible
    {
        /// <summary>
        /// Only _str_yaoqingren_account is pre-set, to string.Empty, which pairs with its
        /// DefaultValue("") so an untouched instance omits field 6. The other strings begin null
        /// and the numbers begin at 0.
        /// </summary>
        private ulong _digit_account;
        private string _str_account;
        private string _str_yaoqingren_account = string.Empty;
        private string _sessionkey;
        private uint _transID;
        private ulong _logintime;
        private int _ping_tai;
        /// <summary>
        /// Fields 1 to 4 are required and are written on each serialization, including a
        /// digit_account of 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"str_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string str_account
        {
            get { return _str_account; }
            set { _str_account = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"sessionkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sessionkey
        {
            get { return _sessionkey; }
            set { _sessionkey = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"transID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transID
        {
            get { return _transID; }
            set { _transID = value; }
        }
        /// <summary>
        /// logintime is optional with a default of 0, so 0 is not written. A reader that finds no
        /// field 5 leaves the property at 0, so "absent" and "zero" cannot be told apart.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"logintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong logintime
        {
            get { return _logintime; }
            set { _logintime = value; }
        }
        /// <summary>
        /// This field is numbered 6 although its property is declared after field 5's. protobuf-net
        /// orders fields by these numbers, not by source position, so moving the property changes
        /// nothing on the wire.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"str_yaoqingren_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string str_yaoqingren_account
        {
            get { return _str_yaoqingren_account; }
            set { _str_yaoqingren_account = value; }
        }
        /// <summary>
        /// ping_tai is a signed int encoded as a TwosComplement varint, so -1 costs 10 bytes on the
        /// wire while 1 costs one.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"ping_tai", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ping_tai
        {
            get { return _ping_tai; }
            set { _ping_tai = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"CUserOnlineGateAck")]
    public class CUserOnlineGateAck : IExtensible
    {
        /// <summary>
        /// _gateip and _gatekey start as string.Empty to match their DefaultValue(""), so an
        /// instance that never sets them omits fields 3 and 6.
        /// </summary>
        private ulong _digit_account;
        private string _str_account;
        private string _gateip = string.Empty;
        private int _gateport;
        private uint _transID;
        private string _gatekey = string.Empty;
        private int _errorcode;

        /// <summary>
        /// Only the two account fields are required here; everything else may be absent.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong digit_account
        {
            get { return _digit_account; }
            set { _digit_account = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"str_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string str_account
        {
            get { return _str_account; }
            set { _str_account = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"gateip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string gateip
        {
            get { return _gateip; }
            set { _gateip = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"gateport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int gateport
        {
            get { return _gateport; }
            set { _gateport = value; }
        }
        /// <summary>
        /// In CUserOnlineGateReq, transID is required field 4; here it is optional field 5. A
        /// transID of 0 is therefore not sent, and it reads back as 0.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"transID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint transID
        {
            get { return _transID; }
            set { _transID = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"gatekey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string gatekey
        {
            get { return _gatekey; }
            set { _gatekey = value; }
        }
        /// <summary>
        /// An errorcode of 0 is the DefaultValue and is left off the wire. Any non-zero code is
        /// written under tag byte 0x38 (7 &lt;&lt; 3, varint).
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"errorcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int errorcode
        {
            get { return _errorcode; }
            set { _errorcode = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"CRandCheckReq")]
    public class CRandCheckReq : IExtensible
    {
        /// <summary>
        /// DefaultValue(null) means a null array is skipped. A non-null array is written
        /// length-delimited: four bytes go out as tag 0x0A, length 0x04, then the four bytes.
        /// </summary>
        private byte[] _randkeys;
        [ProtoMember(1, IsRequired = false, Name = @"randkeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] randkeys
        {
            get { return _randkeys; }
            set { _randkeys = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"CRandCheckAck")]
    public class CRandCheckAck : IExtensible
    {
        /// <summary>
        /// Same layout as CRandCheckReq under a different property name. Neither contract names nor
        /// property names appear in the encoded bytes, so the two messages produce identical bytes
        /// for the same payload.
        /// </summary>
        private byte[] _keys;
        [ProtoMember(1, IsRequired = false, Name = @"keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public byte[] keys
        {
            get { return _keys; }
            set { _keys = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"CHeartPing")]
    public class CHeartPing : IExtensible
    {
        /// <summary>
        /// opt defaults to 0 and is then omitted, so a CHeartPing with opt 0 and no extension data
        /// serializes to zero bytes.
        /// </summary>
        private int _opt;
        [ProtoMember(1, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int opt
        {
            get { return _opt; }
            set { _opt = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"CHeartPingAck")]
    public class CHeartPingAck : IExtensible
    {
        /// <summary>
        /// The field layout matches CHeartPing exactly, so both encode to the same bytes for the
        /// same opt. Only the type the receiver reads into tells them apart.
        /// </summary>
        private int _opt;
        [ProtoMember(1, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int opt
        {
            get { return _opt; }
            set { _opt = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"UpdateFastAttackBlackAccountRpt")]
    public class UpdateFastAttackBlackAccountRpt : IExtensible
    {
        /// <summary>
        /// _account starts as string.Empty to match its default, so an unset account is not
        /// written. attack_value likewise drops out at 0.
        /// </summary>
        private string _account = string.Empty;
        private uint _attack_value;
        [ProtoMember(1, IsRequired = false, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }
        /// <summary>
        /// A uint varint: values up to 127 take one byte after the tag 0x10, and larger values grow
        /// by one byte per further 7 bits.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"attack_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint attack_value
        {
            get { return _attack_value; }
            set { _attack_value = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

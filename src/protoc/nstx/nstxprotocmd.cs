/*
 * Declares protobuf-net contracts in the nstx namespace. Three report messages are keyed by a
 * required orderkey string, and two of them also carry a required numeric orderid. A request and
 * ack pair sends two required strings one way and an optional err_msg the other. A second request
 * and ack pair has no fields at all. Required fields are emitted on each write; optional ones only
 * when they differ from their DefaultValue. Each class keeps an extension slot so unrecognized
 * fields survive a read and re-write.
 */
using ProtoBuf;
using System;

namespace protoc.nstx
{
    [Serializable, ProtoContract(Name = @"yu_kou_cheng_gong_rpt")]
    public class yu_kou_cheng_gong_rpt : IExtensible
    {
        /// <summary>
        /// orderkey starts null and has no DefaultValue, so an empty string assigned here is still
        /// written, as tag 0x0A followed by length 0.
        /// </summary>
        private string _orderkey;
        [ProtoMember(1, IsRequired = true, Name = @"orderkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string orderkey
        {
            get { return _orderkey; }
            set { _orderkey = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"fa_huo_fang_hui_rpt")]
    public class fa_huo_fang_hui_rpt : IExtensible
    {
        private string _orderkey;
        private ulong _orderid;
        private int _err_no;
        [ProtoMember(1, IsRequired = true, Name = @"orderkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string orderkey
        {
            get { return _orderkey; }
            set { _orderkey = value; }
        }
        /// <summary>
        /// orderid is a required ulong varint. A value of 0 still goes out as two bytes (tag 0x10,
        /// value 0x00), and the full 64-bit range fits in at most 10 bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"orderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong orderid
        {
            get { return _orderid; }
            set { _orderid = value; }
        }
        /// <summary>
        /// err_no is the only optional field of this report. At 0 it is omitted, so readers see 0
        /// both when it was sent as 0 and when it was absent.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"ping_tai_kou_fei_qing_kuang_rpt")]
    public class ping_tai_kou_fei_qing_kuang_rpt : IExtensible
    {
        private string _orderkey;
        private ulong _orderid;
        /// <summary>
        /// Same first two fields as fa_huo_fang_hui_rpt, without err_no. A fa_huo_fang_hui_rpt
        /// whose err_no is 0 encodes to exactly the bytes of this message with equal orderkey and
        /// orderid.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"orderkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string orderkey
        {
            get { return _orderkey; }
            set { _orderkey = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"orderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong orderid
        {
            get { return _orderid; }
            set { _orderid = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    [Serializable, ProtoContract(Name = @"yan_zheng_ma_req")]
    public class yan_zheng_ma_req : IExtensible
    {
        private string _name;
        private string _key;
        /// <summary>
        /// Both name and key are required and start null, with no string.Empty fallback as the
        /// optional strings elsewhere have.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"yan_zheng_ma_ack")]
    public class yan_zheng_ma_ack : IExtensible
    {
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an instance with no message
        /// serializes to zero bytes.
        /// </summary>
        private string _err_msg = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"err_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string err_msg
        {
            get { return _err_msg; }
            set { _err_msg = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Has no data members, so it serializes to zero bytes unless its extension slot holds unknown
    /// fields. The message type itself is all a receiver learns.
    /// </summary>
    [Serializable, ProtoContract(Name = @"xin_tiao_req")]
    public class xin_tiao_req : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same empty shape as xin_tiao_req, so the two are byte-identical on the wire and are told
    /// apart only by the type the receiver reads into.
    /// </summary>
    [Serializable, ProtoContract(Name = @"xin_tiao_ack")]
    public class xin_tiao_ack : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

/*
 * Defines a protobuf-net message with ten optional fields numbered 1 to 10 in declaration order:
 * two 64-bit ids, a string gsid, a uint sell_price, a long end_sell_time, an int err_no, an int
 * object_kind, and then three uint fields. Every field except gsid is encoded as a varint; gsid is
 * length-prefixed. Every field starts at zero or empty. A member still at that default is not
 * written, so a reader sees the same value whether it was sent as zero or not sent at all.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"GSPutArmOnSellAck")]
    public class GSPutArmOnSellAck : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds any fields read in with numbers outside 1 to 10. GetExtensionObject creates this
        /// store on first use when createIfMissing is true, so those fields go back out when the
        /// message is written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public GSPutArmOnSellAck()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private ulong _arm_id;

        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong arm_id
        {
            get { return _arm_id; }
            set { _arm_id = value; }
        }

        private ulong _qwOwnerID;

        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"qwOwnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong qwOwnerID
        {
            get { return _qwOwnerID; }
            set { _qwOwnerID = value; }
        }

        /// <summary>
        /// Initialized to string.Empty, so an absent field 3 reads back as empty rather than null.
        /// </summary>
        private string _gsid = string.Empty;

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gsid
        {
            get { return _gsid; }
            set { _gsid = value; }
        }

        private uint _sell_price;

        /// <summary>
        /// sell_price is unsigned. A price of 100 fits in one varint byte, while 1000 needs two,
        /// since each byte carries seven bits.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint sell_price
        {
            get { return _sell_price; }
            set { _sell_price = value; }
        }

        private long _end_sell_time;

        /// <summary>
        /// end_sell_time is a signed long in plain varint form, so any negative value costs ten
        /// bytes, and 0 is omitted.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"end_sell_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long end_sell_time
        {
            get { return _end_sell_time; }
            set { _end_sell_time = value; }
        }

        private int _err_no;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }

        private int _object_kind;

        /// <summary>
        /// object_kind is a plain int, not an enum, so any value read in is kept as it is.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"object_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int object_kind
        {
            get { return _object_kind; }
            set { _object_kind = value; }
        }

        private uint _official_id;

        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"official_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint official_id
        {
            get { return _official_id; }
            set { _official_id = value; }
        }

        private uint _goods_kind;

        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"goods_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint goods_kind
        {
            get { return _goods_kind; }
            set { _goods_kind = value; }
        }

        private uint _currency_kind;

        /// <summary>
        /// Field 10 still takes a one-byte tag, since the tags of fields 1 to 15 each fit in a
        /// single byte.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint currency_kind
        {
            get { return _currency_kind; }
            set { _currency_kind = value; }
        }
    }
}

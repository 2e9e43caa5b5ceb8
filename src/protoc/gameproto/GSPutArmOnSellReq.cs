/*
 * Declares a protobuf-net message with ten optional fields numbered 1 to 10. arm_id and qwOwnerID
 * are 64-bit varints, followed by the string gsid, sell_price, a signed end_sell_time,
 * object_kind, and the four uint fields goods_class_id, official_id, goods_kind and currency_kind.
 * Here object_kind is field 6, while in GSPutArmOnSellAck it is field 7 and field 6 holds err_no.
 * official_id, goods_kind and currency_kind keep numbers 8 to 10 in both. The bytes of one message
 * therefore cannot be read as the other for fields 6 and 7.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"GSPutArmOnSellReq")]
    public class GSPutArmOnSellReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps fields read in with undeclared numbers. It is created lazily by GetExtensionObject
        /// and written back out on reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public GSPutArmOnSellReq()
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
        /// Starts as string.Empty. An empty gsid is omitted, and a missing one reads back as empty,
        /// not null.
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
        /// sell_price is a uint varint. A price of 200 takes two bytes after the one-byte tag,
        /// since one byte holds only 0 to 127.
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
        /// end_sell_time is signed, so a negative value is sign-extended and written in ten bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"end_sell_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long end_sell_time
        {
            get { return _end_sell_time; }
            set { _end_sell_time = value; }
        }

        private int _object_kind;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"object_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int object_kind
        {
            get { return _object_kind; }
            set { _object_kind = value; }
        }

        private uint _goods_class_id;

        /// <summary>
        /// Like the other uint fields here, a goods_class_id of 0 cannot be told apart from one
        /// that was not sent.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"goods_class_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint goods_class_id
        {
            get { return _goods_class_id; }
            set { _goods_class_id = value; }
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

        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint currency_kind
        {
            get { return _currency_kind; }
            set { _currency_kind = value; }
        }
    }
}

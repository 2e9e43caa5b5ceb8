/*
 * Defines a protobuf-net message with three optional varint fields, numbered 1 to 3. The
 * serializer reads and writes each property through its backing field and skips any value that is
 * still zero.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"BusinessEventNtf")]
    public class BusinessEventNtf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields this contract does not declare. GetExtensionObject below creates it on
        /// first demand when createIfMissing is true, so unknown fields that are read in are
        /// written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public BusinessEventNtf()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private ulong _orderid;

        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"orderid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong orderid
        {
            get { return _orderid; }
            set { _orderid = value; }
        }

        private int _err_no;

        /// <summary>
        /// Because err_no is an int encoded as a plain varint, a negative code such as -1 takes ten
        /// bytes on the wire, while 0 is not sent at all.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }

        private uint _limitNumber;

        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"limitNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint limitNumber
        {
            get { return _limitNumber; }
            set { _limitNumber = value; }
        }
    }
}

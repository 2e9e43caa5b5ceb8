/*
 * Declares a protobuf-net message with three optional varint fields: two 64-bit ids numbered 1 and
 * 2, and an int err_no numbered 3. Each field defaults to zero, and a zero value is not written,
 * so a reader cannot tell an explicit 0 from an absent field.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"GSPutArmOffSellAck")]
    public class GSPutArmOffSellAck : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public GSPutArmOffSellAck()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Unsigned 64-bit ids are written as plain varints: one byte below 128, and up to ten
        /// bytes for values at the top of the range.
        /// </summary>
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

        private int _err_no;

        /// <summary>
        /// A negative err_no is sign-extended to 64 bits and so always takes ten varint bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
    }
}

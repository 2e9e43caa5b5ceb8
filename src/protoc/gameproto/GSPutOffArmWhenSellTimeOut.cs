/*
 * Declares a protobuf-net message with three optional varint fields: the 64-bit arm_id and
 * qwOldOwnerID, numbered 1 and 2, and an int object_kind, numbered 3. The numbering differs from
 * GSPutArmOffSellNtf, where object_kind is field 2, so neither message can read the other's bytes
 * field for field.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"GSPutOffArmWhenSellTimeOut")]
    public class GSPutOffArmWhenSellTimeOut : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public GSPutOffArmWhenSellTimeOut()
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

        /// <summary>
        /// qwOldOwnerID uses field number 2, the same number qwOwnerID has in the put-off-sell
        /// request and ack. A zero id is not written and reads back as zero.
        /// </summary>
        private ulong _qwOldOwnerID;

        [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"qwOldOwnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong qwOldOwnerID
        {
            get { return _qwOldOwnerID; }
            set { _qwOldOwnerID = value; }
        }

        private int _object_kind;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"object_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int object_kind
        {
            get { return _object_kind; }
            set { _object_kind = value; }
        }
    }
}

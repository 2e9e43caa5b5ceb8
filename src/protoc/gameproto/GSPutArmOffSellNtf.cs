/*
 * Pairs a 64-bit arm_id (field 1) with an int object_kind (field 2). Both are optional varints
 * that default to zero.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"GSPutArmOffSellNtf")]
    public class GSPutArmOffSellNtf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unknown fields read into this message are kept here. GetExtensionObject creates the
        /// store lazily, and its contents are written out again when the message is reserialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public GSPutArmOffSellNtf()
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

        private int _object_kind;

        /// <summary>
        /// object_kind is a plain int rather than an enum, so any value is accepted on read. Zero
        /// is never written.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"object_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int object_kind
        {
            get { return _object_kind; }
            set { _object_kind = value; }
        }
    }
}

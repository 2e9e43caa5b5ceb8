/*
 * Sends a single float, f, as field 1 of a protobuf-net message.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"FangChenMiNtf")]
    public class FangChenMiNtf : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public FangChenMiNtf()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private float _f;

        /// <summary>
        /// FixedSize encodes the float as four raw bytes after a one-byte tag, so 1.5 costs five
        /// bytes. A value of 0 is omitted and reads back as 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"f", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float f
        {
            get { return _f; }
            set { _f = value; }
        }
    }
}

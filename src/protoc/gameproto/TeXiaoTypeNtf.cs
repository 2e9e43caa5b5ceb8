/*
 * Wraps a single TeXiao as field 1 of a protobuf-net message.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"TeXiaoTypeNtf")]
    public class TeXiaoTypeNtf : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public TeXiaoTypeNtf()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Starts null. A null texiao is not written, and reading a message without field 1 leaves
        /// it null, so callers must check it before reaching texiao.item.
        /// </summary>
        private TeXiao _texiao = default(TeXiao);

        [global::System.ComponentModel.DefaultValueAttribute(default(TeXiao))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"texiao", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TeXiao texiao
        {
            get { return _texiao; }
            set { _texiao = value; }
        }
    }
}

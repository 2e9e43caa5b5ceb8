/*
 * Pairs a TEXIAO_TYPE enum (field 1) with a repeated list of nested TeXiaoItem messages (field 2).
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"TeXiao")]
    public class TeXiao : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly and getter-only, so deserializing adds items to this list. Each item is written
        /// as its own length-prefixed sub-message, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TeXiaoItem> _item = new global::System.Collections.Generic.List<TeXiaoItem>();

        public TeXiao()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private TEXIAO_TYPE _type;

        /// <summary>
        /// A type equal to e_default_texiao is left off the wire. Any other value is written as the
        /// enum's integer in varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(TEXIAO_TYPE.e_default_texiao)]
        public TEXIAO_TYPE type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TeXiaoItem> item
        {
            get
            {
                return _item;
            }
        }
    }
}

/*
 * Protobuf-net message carrying a repeated ChenJiuData list and an E_CHENJIU_TYPE as fields 1 and
 * 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"SendChenJiuAck")]
    public partial class SendChenJiuAck : IExtensible
    {
        public SendChenJiuAck() { }

        /// <summary>
        /// Created with the object and getter-only, so chenjiu is never null; each item is its own
        /// length-delimited entry under tag 0x0A, and deserializing appends to the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChenJiuData> _chenjiu = new global::System.Collections.Generic.List<ChenJiuData>();
        [ProtoMember(1, Name = @"chenjiu", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<ChenJiuData> chenjiu
        {
            get { return _chenjiu; }
        }
        private E_CHENJIU_TYPE _type = default(E_CHENJIU_TYPE);
        /// <summary>
        /// The enum is written as a varint under tag 0x10; its zero value is the default and is
        /// omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(E_CHENJIU_TYPE))]
        public E_CHENJIU_TYPE type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Sends one E_CHENJIU_TYPE value, named chenjiu, as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"SendChenJiuReq")]
    public partial class SendChenJiuReq : IExtensible
    {
        public SendChenJiuReq() { }

        private E_CHENJIU_TYPE _chenjiu = default(E_CHENJIU_TYPE);
        /// <summary>
        /// The enum goes out as a varint under tag 0x08; its zero member matches the default and is
        /// not written, so omitting the field and sending that member decode the same way.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"chenjiu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(E_CHENJIU_TYPE))]
        public E_CHENJIU_TYPE chenjiu
        {
            get { return _chenjiu; }
            set { _chenjiu = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

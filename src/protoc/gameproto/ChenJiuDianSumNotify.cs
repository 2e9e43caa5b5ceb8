/*
 * Notification with one uint total, chenjiudian, in field 1. A total of 0 equals the default and
 * is not written, so an empty message decodes to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChenJiuDianSumNotify")]
    public partial class ChenJiuDianSumNotify : IExtensible
    {
        public ChenJiuDianSumNotify() { }

        /// <summary>
        /// TwosComplement on a uint is a plain varint: 127 fits in one byte, while 128 needs two.
        /// </summary>
        private uint _chenjiudian = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"chenjiudian", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint chenjiudian
        {
            get { return _chenjiudian; }
            set { _chenjiudian = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

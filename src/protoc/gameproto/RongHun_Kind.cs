/*
 * Wraps one RONG_HUN_KIND value as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"RongHun_Kind")]
    public partial class RongHun_Kind : IExtensible
    {
        public RongHun_Kind() { }

        private RONG_HUN_KIND _kind = default(RONG_HUN_KIND);
        /// <summary>
        /// The enum is written as the varint of its underlying number under tag 0x08; its zero
        /// value equals the default and is omitted, so an empty message reads back as that zero
        /// value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(RONG_HUN_KIND))]
        public RONG_HUN_KIND kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries one unsigned np value in field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateNP")]
    public partial class UpdateNP : IExtensible
    {
        public UpdateNP() { }

        /// <summary>
        /// Sent as an unsigned varint and left out when 0; for example, 127 fits in one byte after
        /// the tag, while 128 takes two.
        /// </summary>
        private uint _np = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"np", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint np
        {
            get { return _np; }
            set { _np = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * One entry with three varint fields: a 64-bit arm_id, an idx and an item_id. Any field equal to 0
 * is left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ArmInBianDui")]
    public partial class ArmInBianDui : IExtensible
    {
        public ArmInBianDui() { }

        /// <summary>
        /// Full 64-bit range; 0 is treated as absent.
        /// </summary>
        private ulong _arm_id = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong arm_id
        {
            get { return _arm_id; }
            set { _arm_id = value; }
        }
        /// <summary>
        /// Unsigned, so it cannot be negative. An idx of 0 is not written and reads back as 0, the
        /// same as a missing one.
        /// </summary>
        private uint _idx = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"idx", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint idx
        {
            get { return _idx; }
            set { _idx = value; }
        }
        /// <summary>
        /// Field 3, unsigned varint; 0 is omitted.
        /// </summary>
        private uint _item_id = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

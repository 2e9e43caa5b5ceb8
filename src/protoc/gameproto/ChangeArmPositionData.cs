/*
 * Describes one entry of the lists in both arm-position acks: an unsigned 64-bit id under tag 1
 * and an int under tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChangeArmPositionData")]
    public partial class ChangeArmPositionData : IExtensible
    {
        public ChangeArmPositionData() { }

        private ulong _armid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"armid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong armid
        {
            get { return _armid; }
            set { _armid = value; }
        }
        /// <summary>
        /// Zero is the default and is skipped on write; a negative idx such as -1 is encoded as a
        /// ten-byte varint because of TwosComplement.
        /// </summary>
        private int _idx = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"idx", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int idx
        {
            get { return _idx; }
            set { _idx = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * One pairing of a 64-bit arm_id (field 1) with an official_id (field 2), sent in a list inside
 * AllotOfficialReq.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AllotOfficial")]
    public partial class AllotOfficial : IExtensible
    {
        public AllotOfficial() { }

        /// <summary>
        /// A ulong varint covers the full 64-bit range; 0 is treated as absent.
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
        /// Unsigned varint; an official_id of 0 is omitted and reads back as 0.
        /// </summary>
        private uint _official_id = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"official_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint official_id
        {
            get { return _official_id; }
            set { _official_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

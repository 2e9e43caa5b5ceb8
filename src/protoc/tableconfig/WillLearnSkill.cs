/*
 * Defines a protobuf-net message of three optional varint fields: skill_id (1) and level (2) as
 * uint, and prt_id (3) as a LEARN_KIND value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"WillLearnSkill")]
    public partial class WillLearnSkill : IExtensible
    {
        public WillLearnSkill() { }

        /// <summary>
        /// As a uint under TwosComplement, skill_id is a plain varint: 100 takes one byte, 300
        /// takes two, and values up to 4294967295 take at most five.
        /// </summary>
        private uint _skill_id = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        private uint _level = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// The enum is written as the varint of its numeric value; default(LEARN_KIND) is its zero
        /// value, which is omitted when writing.
        /// </summary>
        private LEARN_KIND _prt_id = default(LEARN_KIND);
        [ProtoMember(3, IsRequired = false, Name = @"prt_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(LEARN_KIND))]
        public LEARN_KIND prt_id
        {
            get { return _prt_id; }
            set { _prt_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

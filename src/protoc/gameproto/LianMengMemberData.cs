/*
 * Describes one member record: two 64-bit values, a name string and four unsigned counters,
 * numbered 1 to 7 in alphabetical order of their names. Every field is optional with a zero or
 * empty default, so only non-default values reach the wire. The ulong fields are plain varints: a
 * value of 2^63 takes ten bytes, while values below 128 take one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"LianMengMemberData")]
    public partial class LianMengMemberData : IExtensible
    {
        public LianMengMemberData() { }

        private ulong _id = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _jinyan = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"jinyan", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint jinyan
        {
            get { return _jinyan; }
            set { _jinyan = value; }
        }
        /// <summary>
        /// This class fixes no unit or epoch. Because 0 is both the default and the omitted value,
        /// a zero here cannot be told apart from an unset field.
        /// </summary>
        private ulong _lastlogouttime = default(ulong);
        [ProtoMember(3, IsRequired = false, Name = @"lastlogouttime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong lastlogouttime
        {
            get { return _lastlogouttime; }
            set { _lastlogouttime = value; }
        }
        private string _membername = "";
        [ProtoMember(4, IsRequired = false, Name = @"membername", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string membername
        {
            get { return _membername; }
            set { _membername = value; }
        }
        private uint _shengwang = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"shengwang", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint shengwang
        {
            get { return _shengwang; }
            set { _shengwang = value; }
        }
        /// <summary>
        /// Field 6 is separate from jinyan at field 2. The class keeps no relation between them, so
        /// nothing here resets or caps either value.
        /// </summary>
        private uint _todayjinyan = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"todayjinyan", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint todayjinyan
        {
            get { return _todayjinyan; }
            set { _todayjinyan = value; }
        }
        private uint _zhiwei = default(uint);
        [ProtoMember(7, IsRequired = false, Name = @"zhiwei", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint zhiwei
        {
            get { return _zhiwei; }
            set { _zhiwei = value; }
        }
        /// <summary>
        /// Unknown fields are stored here, so decoding and re-encoding a member record does not
        /// drop them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

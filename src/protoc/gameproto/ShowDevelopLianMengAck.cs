/*
 * Protobuf-net message of seven unsigned counters, fields 1 to 7 in declaration order. Each is a
 * plain varint that is omitted on write when 0 and read as 0 when absent. Values below 128 cost
 * two bytes including the tag, and the largest uint costs six.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowDevelopLianMengAck")]
    public partial class ShowDevelopLianMengAck : IExtensible
    {
        public ShowDevelopLianMengAck() { }

        private uint _level = default(uint);
        /// <summary>
        /// Field 1, tag 0x08; for example, a level of 10 encodes as 08 0A.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private uint _sumexp = default(uint);
        /// <summary>
        /// Field 2, tag 0x10; for example, a sumexp of 1000 encodes as 10 E8 07.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"sumexp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint sumexp
        {
            get { return _sumexp; }
            set { _sumexp = value; }
        }
        private uint _todayGongxiandu = default(uint);
        /// <summary>
        /// Field 3, tag 0x18.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"todayGongxiandu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint todayGongxiandu
        {
            get { return _todayGongxiandu; }
            set { _todayGongxiandu = value; }
        }
        private uint _todaygold = default(uint);
        /// <summary>
        /// Field 4, tag 0x20.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"todaygold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint todaygold
        {
            get { return _todaygold; }
            set { _todaygold = value; }
        }
        private uint _todayhuoyuedu = default(uint);
        /// <summary>
        /// Field 5, tag 0x28.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"todayhuoyuedu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint todayhuoyuedu
        {
            get { return _todayhuoyuedu; }
            set { _todayhuoyuedu = value; }
        }
        private uint _todayyuanbao = default(uint);
        /// <summary>
        /// Field 6, tag 0x30.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"todayyuanbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint todayyuanbao
        {
            get { return _todayyuanbao; }
            set { _todayyuanbao = value; }
        }
        private uint _todayzhangong = default(uint);
        /// <summary>
        /// Field 7, tag 0x38; being unsigned, it cannot carry a negative value.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"todayzhangong", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint todayzhangong
        {
            get { return _todayzhangong; }
            set { _todayzhangong = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that have no member here, such as a field 8, so
        /// serializing the object again writes them back. Within this class it is created only when
        /// GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Describes one entry of the GetZhongJieRankAck list: a name, an unsigned 64-bit id, an int and an
 * unsigned int under tags 2 to 5, each optional and omitted when equal to its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ZhongJieRank")]
    public partial class ZhongJieRank : IExtensible
    {
        public ZhongJieRank() { }

        /// <summary>
        /// Tags start at 2 here; tag 1 is not declared, so any tag-1 data from a peer lands in the
        /// extension object instead of a property.
        /// </summary>
        private string _playername = System.String.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"playername", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playername
        {
            get { return _playername; }
            set { _playername = value; }
        }
        private ulong _playerid = default(ulong);
        [ProtoMember(3, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        /// <summary>
        /// Varint with TwosComplement; 0 is omitted, and a value of 12 is written as 20 0C.
        /// </summary>
        private int _zhongjie = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"zhongjie", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhongjie
        {
            get { return _zhongjie; }
            set { _zhongjie = value; }
        }
        /// <summary>
        /// Unsigned 32-bit, so it cannot go negative; values above 127 need more than one varint
        /// byte, e.g. 128 becomes 28 80 01.
        /// </summary>
        private uint _exp = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Describes one entry of the GetLianShengRankAck list: a name, an unsigned 64-bit id, an int and
 * an unsigned int under tags 2 to 5, each optional and omitted when equal to its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"LianShengRecord")]
    public partial class LianShengRecord : IExtensible
    {
        public LianShengRecord() { }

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
        /// Varint with TwosComplement; 0 is omitted, and a value of 7 is written as 20 07.
        /// </summary>
        private int _liansheng = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"liansheng", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int liansheng
        {
            get { return _liansheng; }
            set { _liansheng = value; }
        }
        /// <summary>
        /// Unsigned 32-bit, so it cannot go negative; values above 127 need more than one varint
        /// byte, e.g. 200 becomes 28 C8 01.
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

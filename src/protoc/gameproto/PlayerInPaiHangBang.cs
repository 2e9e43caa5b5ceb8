/*
 * Describes one entry with six optional values: unsigned exp, headid and zhanli, a name string, a
 * 64-bit playerid and a signed title. The field numbers follow the alphabetical order of the
 * names. Adding a field therefore means picking a new, unused number rather than inserting one,
 * because renumbering breaks existing peers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PlayerInPaiHangBang")]
    public partial class PlayerInPaiHangBang : IExtensible
    {
        public PlayerInPaiHangBang() { }

        private uint _exp = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private uint _headid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"headid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint headid
        {
            get { return _headid; }
            set { _headid = value; }
        }
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Has the same ulong width as PlayerInBossBattle.playerid, so ids move between the two
        /// without conversion.
        /// </summary>
        private ulong _playerid = default(ulong);
        [ProtoMember(4, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        /// <summary>
        /// The only signed field in the class. A negative title is allowed by the type and costs
        /// ten bytes on the wire, while 0 is omitted.
        /// </summary>
        private int _title = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"title", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// A uint cannot go below 0: in an unchecked context, subtracting past zero wraps to a
        /// large value before it is stored.
        /// </summary>
        private uint _zhanli = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"zhanli", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint zhanli
        {
            get { return _zhanli; }
            set { _zhanli = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Bundles an int finish, a repeated list of npcid integers, an int playerid and a playername
 * string into one protobuf-net message under tags 1 to 4. The scalar fields default to 0 or "",
 * and those defaults are omitted when writing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossBattleKillBossReport")]
    public partial class BossBattleKillBossReport : IExtensible
    {
        public BossBattleKillBossReport() { }

        private int _finish = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"finish", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int finish
        {
            get { return _finish; }
            set { _finish = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so the serializer fills the existing instance.
        /// Deserializing into an object that already has entries appends to them instead of
        /// replacing them, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _npcid = new global::System.Collections.Generic.List<int>();
        [ProtoMember(2, Name = @"npcid", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> npcid
        {
            get { return _npcid; }
        }
        /// <summary>
        /// playerid here is a 32-bit int, while BossPlayerCDIsClear carries playerid as a long. A
        /// value copied from there must fit in 32 bits.
        /// </summary>
        private int _playerid = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        private string _playername = "";
        [ProtoMember(4, IsRequired = false, Name = @"playername", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playername
        {
            get { return _playername; }
            set { _playername = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

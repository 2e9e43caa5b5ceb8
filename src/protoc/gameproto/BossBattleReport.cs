/*
 * Combines a repeated list of BossInBossBattle entries with an int injure, a long unattacker and
 * an unattackerName string into one protobuf-net message. Each boss is a nested message written
 * under tag 1, once per list item and in list order. Scalar fields equal to their defaults (0 or
 * "") are left out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossBattleReport")]
    public partial class BossBattleReport : IExtensible
    {
        public BossBattleReport() { }

        /// <summary>
        /// Get-only and readonly, so deserialization adds to this list. Reusing an instance keeps
        /// the earlier bosses unless the caller clears the list first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossInBossBattle> _bosses = new global::System.Collections.Generic.List<BossInBossBattle>();
        [ProtoMember(1, Name = @"bosses", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<BossInBossBattle> bosses
        {
            get { return _bosses; }
        }
        private int _injure = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"injure", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int injure
        {
            get { return _injure; }
            set { _injure = value; }
        }
        /// <summary>
        /// unattacker is 64-bit, and its default of 0 is skipped on the wire. A message that omits
        /// tag 3 reads back as 0, the same as an explicit 0.
        /// </summary>
        private long _unattacker = default(long);
        [ProtoMember(3, IsRequired = false, Name = @"unattacker", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long unattacker
        {
            get { return _unattacker; }
            set { _unattacker = value; }
        }
        private string _unattackerName = "";
        [ProtoMember(4, IsRequired = false, Name = @"unattackerName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string unattackerName
        {
            get { return _unattackerName; }
            set { _unattackerName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

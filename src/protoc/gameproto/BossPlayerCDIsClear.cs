/*
 * Carries one 64-bit playerid under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossPlayerCDIsClear")]
    public partial class BossPlayerCDIsClear : IExtensible
    {
        public BossPlayerCDIsClear() { }

        /// <summary>
        /// This is a long, unlike BossBattleKillBossReport.playerid, so ids beyond the int range
        /// survive here. 0 is the default and is not sent.
        /// </summary>
        private long _playerid = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

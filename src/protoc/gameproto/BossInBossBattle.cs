/*
 * Describes one entry of BossBattleReport.bosses: a current curBingLiZhi, an initalBingLiZhi and
 * an npcid. All three are int varints under tags 1 to 3, and each defaults to 0, which is not
 * written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossInBossBattle")]
    public partial class BossInBossBattle : IExtensible
    {
        public BossInBossBattle() { }

        /// <summary>
        /// This layout matches BossNPCBaseInfo tag for tag and type for type, so bytes written from
        /// one class decode into the other. A curBingLiZhi of 0 is not sent, and the receiver still
        /// reads 0.
        /// </summary>
        private int _curBingLiZhi = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"curBingLiZhi", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curBingLiZhi
        {
            get { return _curBingLiZhi; }
            set { _curBingLiZhi = value; }
        }
        private int _initalBingLiZhi = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"initalBingLiZhi", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int initalBingLiZhi
        {
            get { return _initalBingLiZhi; }
            set { _initalBingLiZhi = value; }
        }
        /// <summary>
        /// npcid has the same 32-bit int type as the entries of BossBattleKillBossReport.npcid, so
        /// values copy between them without narrowing.
        /// </summary>
        private int _npcid = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"npcid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int npcid
        {
            get { return _npcid; }
            set { _npcid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

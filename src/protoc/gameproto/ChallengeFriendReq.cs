/*
 * Identifies the target with a ulong playerid under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChallengeFriendReq")]
    public partial class ChallengeFriendReq : IExtensible
    {
        public ChallengeFriendReq() { }

        /// <summary>
        /// This is unsigned 64-bit, so it can hold a non-negative long id such as
        /// BossPlayerCDIsClear.playerid. A playerid of 0 is omitted from the wire.
        /// </summary>
        private ulong _playerid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

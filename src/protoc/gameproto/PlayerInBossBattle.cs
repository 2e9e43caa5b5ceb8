/*
 * Pairs a signed 64-bit nextWarTime with an unsigned 64-bit playerid as fields 1 and 2, both
 * omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PlayerInBossBattle")]
    public partial class PlayerInBossBattle : IExtensible
    {
        public PlayerInBossBattle() { }

        /// <summary>
        /// Signed long encoded without ZigZag: 0 is omitted, a positive value takes as many varint
        /// bytes as it needs, and any negative value takes ten. This class fixes no unit.
        /// </summary>
        private long _nextWarTime = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"nextWarTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long nextWarTime
        {
            get { return _nextWarTime; }
            set { _nextWarTime = value; }
        }
        private ulong _playerid = default(ulong);
        [ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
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

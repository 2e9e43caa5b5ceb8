/*
 * Protobuf-net contract with two optional ints, battle_lefttime at field 1 and ready_lefttime at
 * field 2, each varint-encoded and omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetBossBattleLeftTimeAck")]
    public partial class GetBossBattleLeftTimeAck : IExtensible
    {
        public GetBossBattleLeftTimeAck() { }

        private int _battle_lefttime = default(int);
        /// <summary>
        /// Field 1: a value of 0 is not written, so an absent field and an explicit 0 both read
        /// back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"battle_lefttime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battle_lefttime
        {
            get { return _battle_lefttime; }
            set { _battle_lefttime = value; }
        }
        private int _ready_lefttime = default(int);
        /// <summary>
        /// Field 2 follows the same rule; for example 30 encodes as tag byte 0x10 followed by 0x1E.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"ready_lefttime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ready_lefttime
        {
            get { return _ready_lefttime; }
            set { _ready_lefttime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

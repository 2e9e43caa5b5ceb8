/*
 * Protobuf-net contract with an optional int howmanyplayer at field 1 and a repeated
 * PlayerInBossBattle list at field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetPlayerMsgAck")]
    public partial class GetPlayerMsgAck : IExtensible
    {
        public GetPlayerMsgAck() { }

        private int _howmanyplayer = default(int);
        /// <summary>
        /// Sent separately from the list and not derived from players.Count, so the two can differ;
        /// 0 is not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"howmanyplayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int howmanyplayer
        {
            get { return _howmanyplayer; }
            set { _howmanyplayer = value; }
        }
        /// <summary>
        /// Never null; each field-2 entry read is appended, so an empty message leaves the list
        /// empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerInBossBattle> _players = new global::System.Collections.Generic.List<PlayerInBossBattle>();
        [ProtoMember(2, Name = @"players", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerInBossBattle> players
        {
            get { return _players; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

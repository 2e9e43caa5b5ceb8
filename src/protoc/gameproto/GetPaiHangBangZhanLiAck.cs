/*
 * Protobuf-net contract with a repeated PlayerInPaiHangBang list at field 1, the same layout as
 * GetPaiHangBangExpAck, so the bytes of one parse as the other.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetPaiHangBangZhanLiAck")]
    public partial class GetPaiHangBangZhanLiAck : IExtensible
    {
        public GetPaiHangBangZhanLiAck() { }

        /// <summary>
        /// Created once and read-only; an absent field 1 yields an empty list, and repeated reads
        /// into one instance accumulate entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerInPaiHangBang> _players = new global::System.Collections.Generic.List<PlayerInPaiHangBang>();
        [ProtoMember(1, Name = @"players", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerInPaiHangBang> players
        {
            get { return _players; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Empty protobuf-net contract JoinInBossBattleReq; it writes no bytes and stores any unrecognised
 * incoming fields in its extension object for re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"JoinInBossBattleReq")]
    public partial class JoinInBossBattleReq : IExtensible
    {
        public JoinInBossBattleReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

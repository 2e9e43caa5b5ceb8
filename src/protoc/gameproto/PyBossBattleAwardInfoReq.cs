/*
 * Request message with no declared fields. Serialized on its own it produces an empty byte
 * sequence, and any fields it receives are kept only in the extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyBossBattleAwardInfoReq")]
    public partial class PyBossBattleAwardInfoReq : IExtensible
    {
        public PyBossBattleAwardInfoReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Request message with no declared fields. Serialized on its own it yields an empty byte sequence;
 * any received fields go only to the extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyBossBattleGetAwardReq")]
    public partial class PyBossBattleGetAwardReq : IExtensible
    {
        public PyBossBattleGetAwardReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Field-less protobuf-net request contract; it serializes to an empty body, and any unknown fields
 * it receives are stored through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetBossBattleNPCReq")]
    public partial class GetBossBattleNPCReq : IExtensible
    {
        public GetBossBattleNPCReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Field-less protobuf-net contract GetCurBossBattleCDReq; it serializes to zero bytes and keeps
 * any unrecognized incoming fields in its extension object so they survive re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetCurBossBattleCDReq")]
    public partial class GetCurBossBattleCDReq : IExtensible
    {
        public GetCurBossBattleCDReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

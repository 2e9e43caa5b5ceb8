/*
 * Field-less protobuf-net contract GetBossBattleAddCostBuffReq; its body is empty on the wire, and
 * unknown incoming fields are kept in the extension store for round-tripping.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetBossBattleAddCostBuffReq")]
    public partial class GetBossBattleAddCostBuffReq : IExtensible
    {
        public GetBossBattleAddCostBuffReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines a request with no fields of its own; it serializes to zero bytes unless its extension
 * object holds data.
 */
using System;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetLianShengRankReq")]
    public partial class GetLianShengRankReq : IExtensible
    {
        public GetLianShengRankReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

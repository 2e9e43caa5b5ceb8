/*
 * Defines a request with no fields of its own; it serializes to zero bytes unless its extension
 * object holds data.
 */
using System;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetShiLianAwardReq")]
    public partial class GetShiLianAwardReq : IExtensible
    {
        public GetShiLianAwardReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

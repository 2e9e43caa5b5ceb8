/*
 * Carries a request with no fields of its own; a fresh instance serializes to zero bytes, apart
 * from unknown fields kept from a read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"StartAWarReq")]
    public partial class StartAWarReq : IExtensible
    {
        public StartAWarReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

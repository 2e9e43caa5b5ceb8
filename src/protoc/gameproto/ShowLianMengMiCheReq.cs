/*
 * Carries a request with no fields of its own, so a fresh instance serializes to zero bytes unless
 * it holds unknown fields from an earlier read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowLianMengMiCheReq")]
    public partial class ShowLianMengMiCheReq : IExtensible
    {
        public ShowLianMengMiCheReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

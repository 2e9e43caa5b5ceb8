/*
 * Carries a request with no fields of its own, so a fresh instance writes zero bytes when
 * serialized; only unknown fields kept from an earlier read are written back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowDevelopLianMengReq")]
    public partial class ShowDevelopLianMengReq : IExtensible
    {
        public ShowDevelopLianMengReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

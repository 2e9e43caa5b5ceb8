/*
 * Defines a request with no declared fields, so it serializes to zero bytes and only its type
 * distinguishes it. Any unknown tags it receives land in the extension storage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BuyWeiTuoCountReq")]
    public partial class BuyWeiTuoCountReq : IExtensible
    {
        public BuyWeiTuoCountReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

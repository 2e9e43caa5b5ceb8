/*
 * Request with no fields: the message type alone carries the request, so it encodes to zero bytes
 * plus any extension data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AlterLianMengMiCheReq")]
    public partial class AlterLianMengMiCheReq : IExtensible
    {
        public AlterLianMengMiCheReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

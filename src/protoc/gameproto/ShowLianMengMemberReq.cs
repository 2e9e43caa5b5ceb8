/*
 * Carries a request with no fields of its own; a fresh instance serializes to zero bytes, apart
 * from unknown fields kept from an earlier read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowLianMengMemberReq")]
    public partial class ShowLianMengMemberReq : IExtensible
    {
        public ShowLianMengMemberReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

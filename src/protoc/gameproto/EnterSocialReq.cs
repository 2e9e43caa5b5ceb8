/*
 * Declares no fields, so it serializes to an empty payload unless its extension object holds
 * fields kept from an earlier read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"EnterSocialReq")]
    public partial class EnterSocialReq : IExtensible
    {
        public EnterSocialReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

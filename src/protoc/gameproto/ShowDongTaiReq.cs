/*
 * Carries a request with no fields of its own; serializing a fresh instance writes zero bytes,
 * apart from any unknown fields kept from a read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowDongTaiReq")]
    public partial class ShowDongTaiReq : IExtensible
    {
        public ShowDongTaiReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

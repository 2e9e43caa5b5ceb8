/*
 * Request message with no declared fields. Serialized on its own it gives an empty byte sequence;
 * any received fields are kept only in the extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReadCurrentOpenCityReq")]
    public partial class ReadCurrentOpenCityReq : IExtensible
    {
        public ReadCurrentOpenCityReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

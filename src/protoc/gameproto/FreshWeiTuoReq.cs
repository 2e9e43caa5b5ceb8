/*
 * Field-less protobuf-net contract FreshWeiTuoReq; it serializes to zero bytes, and any unknown
 * fields read in are held in the extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"FreshWeiTuoReq")]
    public partial class FreshWeiTuoReq : IExtensible
    {
        public FreshWeiTuoReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

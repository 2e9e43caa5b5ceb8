/*
 * An empty request message: it has no members, so apart from any kept unknown fields it encodes as
 * zero bytes on the wire.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGuoNianFuDaiGiftInfoReq")]
    public class PyGuoNianFuDaiGiftInfoReq : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        public PyGuoNianFuDaiGiftInfoReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

/*
 * An empty request message: it has no members, so apart from any kept unknown fields it encodes as
 * zero bytes on the wire.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyMeiRiLeiJiZaiXianGiftInfoReq")]
    public class PyMeiRiLeiJiZaiXianGiftInfoReq : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        public PyMeiRiLeiJiZaiXianGiftInfoReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

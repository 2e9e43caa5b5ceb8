/*
 * An empty request message: it has no members, so apart from any kept unknown fields it encodes as
 * zero bytes.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGetShiLianMsgReq")]
    public class PyGetShiLianMsgReq : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        public PyGetShiLianMsgReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

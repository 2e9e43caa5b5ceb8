/*
 * An empty request message: it has no members, so apart from any kept unknown fields it encodes as
 * zero bytes.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGetMeiZhouGengXinReq")]
    public class PyGetMeiZhouGengXinReq : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        public PyGetMeiZhouGengXinReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

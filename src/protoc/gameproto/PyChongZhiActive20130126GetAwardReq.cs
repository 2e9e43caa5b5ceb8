/*
 * A request with no fields of its own. Unless unknown fields were read into extensionObject, it
 * serializes to zero bytes, and only its type tells the receiver anything.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyChongZhiActive20130126GetAwardReq")]
    public class PyChongZhiActive20130126GetAwardReq : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        public PyChongZhiActive20130126GetAwardReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

/*
 * Declares no fields, so its encoded body is empty unless the extension object picked up unknown
 * fields when the message was read.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"EnterQingMiDuAwardReq")]
    public class EnterQingMiDuAwardReq : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public EnterQingMiDuAwardReq()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}

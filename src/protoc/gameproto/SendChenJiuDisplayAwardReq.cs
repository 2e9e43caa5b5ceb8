/*
 * Declares no fields; an instance encodes to an empty body, and anything it reads lands only in
 * its extension object so it can be written back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"SendChenJiuDisplayAwardReq")]
    public partial class SendChenJiuDisplayAwardReq : IExtensible
    {
        public SendChenJiuDisplayAwardReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

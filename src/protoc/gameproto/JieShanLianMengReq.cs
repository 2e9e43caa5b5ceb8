/*
 * Field-less protobuf-net contract JieShanLianMengReq; its wire body is empty, and unknown fields
 * read in are kept through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"JieShanLianMengReq")]
    public partial class JieShanLianMengReq : IExtensible
    {
        public JieShanLianMengReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

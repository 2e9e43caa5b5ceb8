/*
 * Empty protobuf-net message GetBuffMsgReq with no declared fields; unknown fields found while
 * reading are kept in its extension object and written back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetBuffMsgReq")]
    public partial class GetBuffMsgReq : IExtensible
    {
        public GetBuffMsgReq() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines a field-less protobuf-net message that serializes to zero bytes. Any unknown tags it
 * receives are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossBattleMapInfoAck")]
    public partial class BossBattleMapInfoAck : IExtensible
    {
        public BossBattleMapInfoAck() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

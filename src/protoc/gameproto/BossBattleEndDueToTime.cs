/*
 * Defines a protobuf-net message with no declared fields, so it serializes to zero bytes. Only its
 * type tells it apart, and any unknown tags it receives go to the extension storage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossBattleEndDueToTime")]
    public partial class BossBattleEndDueToTime : IExtensible
    {
        public BossBattleEndDueToTime() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

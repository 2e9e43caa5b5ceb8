/*
 * Carries a repeated uint list, ids, as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReadPlayerOpenArmsAck")]
    public partial class ReadPlayerOpenArmsAck : IExtensible
    {
        public ReadPlayerOpenArmsAck() { }

        /// <summary>
        /// Readonly and created with the object, so ids is never null; deserializing appends to it,
        /// and an empty list writes nothing. Items are not packed, so each is written with its own
        /// 0x08 tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _ids = new global::System.Collections.Generic.List<uint>();
        [ProtoMember(1, Name = @"ids", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> ids
        {
            get { return _ids; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

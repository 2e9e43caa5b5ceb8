/*
 * Reply message listing PyChangeArmCard entries under tag 1, each written as a length-delimited
 * nested message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyChangeArmInfoAck")]
    public partial class PyChangeArmInfoAck : IExtensible
    {
        public PyChangeArmInfoAck() { }

        /// <summary>
        /// The readonly list is filled by protobuf-net on deserialization; an empty list sends
        /// nothing and decodes back to an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PyChangeArmCard> _cards = new global::System.Collections.Generic.List<PyChangeArmCard>();
        [ProtoMember(1, Name = @"cards", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<PyChangeArmCard> cards
        {
            get { return _cards; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

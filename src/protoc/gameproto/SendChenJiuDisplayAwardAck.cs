/*
 * Holds a repeated ChenJiuDisplayAward list as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"SendChenJiuDisplayAwardAck")]
    public partial class SendChenJiuDisplayAwardAck : IExtensible
    {
        public SendChenJiuDisplayAwardAck() { }

        /// <summary>
        /// Readonly and always allocated, so display is never null. Items are added with Add and
        /// each is encoded as a separate length-delimited record under tag 0x0A; an empty list
        /// writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChenJiuDisplayAward> _display = new global::System.Collections.Generic.List<ChenJiuDisplayAward>();
        [ProtoMember(1, Name = @"display", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<ChenJiuDisplayAward> display
        {
            get { return _display; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

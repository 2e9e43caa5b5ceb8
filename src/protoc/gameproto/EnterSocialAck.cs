/*
 * Reply carrying a repeated list of PlayerMessage entries in field 1 and nothing else.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"EnterSocialAck")]
    public partial class EnterSocialAck : IExtensible
    {
        public EnterSocialAck() { }

        /// <summary>
        /// Getter-only readonly list. Decoding appends one PlayerMessage for each occurrence of tag
        /// 1, and an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerMessage> _player = new global::System.Collections.Generic.List<PlayerMessage>();
        [ProtoMember(1, Name = @"player", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerMessage> player
        {
            get { return _player; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

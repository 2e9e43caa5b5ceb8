/*
 * Protobuf-net message pairing a signed err_no with a repeated list of 64-bit friendids, as fields
 * 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReplyAllInviteAck")]
    public partial class ReplyAllInviteAck : IExtensible
    {
        public ReplyAllInviteAck() { }

        private int _err_no = default(int);
        /// <summary>
        /// Tag 0x08; 0 is the default and is left off the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        /// <summary>
        /// Readonly list created with the object, so it is never null and reads append to it. Each
        /// ulong is written unpacked under its own 0x10 tag, and an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _friendids = new global::System.Collections.Generic.List<ulong>();
        [ProtoMember(2, Name = @"friendids", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> friendids
        {
            get { return _friendids; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

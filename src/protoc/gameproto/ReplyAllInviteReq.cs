/*
 * Sends one bool, reply, as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReplyAllInviteReq")]
    public partial class ReplyAllInviteReq : IExtensible
    {
        public ReplyAllInviteReq() { }

        private bool _reply = default(bool);
        /// <summary>
        /// A bool is a one-byte varint under tag 0x08: true writes 08 01, while false equals the
        /// default and writes nothing, so an empty message reads as false.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"reply", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool reply
        {
            get { return _reply; }
            set { _reply = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries a single optional AskFriendData, invite, as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReceptOneInviteNotify")]
    public partial class ReceptOneInviteNotify : IExtensible
    {
        public ReceptOneInviteNotify() { }

        private AskFriendData _invite = null;
        /// <summary>
        /// Sub-message under tag 0x0A; null is skipped on write and stays null when the field is
        /// absent on read, so check it before use.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"invite", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AskFriendData invite
        {
            get { return _invite; }
            set { _invite = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

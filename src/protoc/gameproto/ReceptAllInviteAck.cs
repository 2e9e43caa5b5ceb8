/*
 * Holds a repeated AskFriendData list, invite, as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReceptAllInviteAck")]
    public partial class ReceptAllInviteAck : IExtensible
    {
        public ReceptAllInviteAck() { }

        /// <summary>
        /// Never null, since it is created with the object and has no setter; callers fill it with
        /// Add. Each element is written as its own length-delimited entry under tag 0x0A.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AskFriendData> _invite = new global::System.Collections.Generic.List<AskFriendData>();
        [ProtoMember(1, Name = @"invite", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<AskFriendData> invite
        {
            get { return _invite; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

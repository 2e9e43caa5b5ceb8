/*
 * Request with one ulong friendid in field 1. An id of 0 equals the default and is not written,
 * which leaves the message empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"DeleteFriendReq")]
    public partial class DeleteFriendReq : IExtensible
    {
        public DeleteFriendReq() { }

        private ulong _friendid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"friendid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong friendid
        {
            get { return _friendid; }
            set { _friendid = value; }
        }
        /// <summary>
        /// Keeps fields with tags not declared in this class.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

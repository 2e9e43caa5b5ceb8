/*
 * Protobuf-net contract sending one optional string, name, at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"InviteFriendsReq")]
    public partial class InviteFriendsReq : IExtensible
    {
        public InviteFriendsReq() { }

        /// <summary>
        /// Initialised to the empty string so reading an unset message gives empty, not null; an
        /// empty name is not serialized.
        /// </summary>
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

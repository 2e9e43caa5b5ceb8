/*
 * Protobuf-net contract pairing an optional int err_no at field 1 with an optional string
 * targetname at field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"InviteFriendsAck")]
    public partial class InviteFriendsAck : IExtensible
    {
        public InviteFriendsAck() { }

        private int _err_no = default(int);
        /// <summary>
        /// err_no is a varint left out when 0; a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        /// <summary>
        /// Starts as the empty string rather than null; an empty name is not written, and strings
        /// go out as length-prefixed UTF-8.
        /// </summary>
        private string _targetname = "";
        [ProtoMember(2, IsRequired = false, Name = @"targetname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string targetname
        {
            get { return _targetname; }
            set { _targetname = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

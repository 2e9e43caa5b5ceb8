/*
 * Holds a message of text, a SYSTEM_MSG_TYPE and a repeated list of MessageNode entries, in fields
 * 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"SystemMessage")]
    public partial class SystemMessage : IExtensible
    {
        public SystemMessage() { }

        /// <summary>
        /// The empty default is not written; a missing msg reads back as the empty string, not
        /// null.
        /// </summary>
        private string _msg = "";
        [ProtoMember(1, IsRequired = false, Name = @"msg", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        /// <summary>
        /// Sent as the enum's numeric value in a varint; the default value, numeric 0, is omitted.
        /// </summary>
        private SYSTEM_MSG_TYPE _msg_type = default(SYSTEM_MSG_TYPE);
        [ProtoMember(2, IsRequired = false, Name = @"msg_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(SYSTEM_MSG_TYPE))]
        public SYSTEM_MSG_TYPE msg_type
        {
            get { return _msg_type; }
            set { _msg_type = value; }
        }
        /// <summary>
        /// Each MessageNode goes out as its own length-prefixed sub-message under tag 3. The
        /// getter-only list is appended to on read, so a reused instance keeps old nodes unless it
        /// is cleared.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MessageNode> _nodes = new global::System.Collections.Generic.List<MessageNode>();
        [ProtoMember(3, Name = @"nodes", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<MessageNode> nodes
        {
            get { return _nodes; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

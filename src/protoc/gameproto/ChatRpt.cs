/*
 * Carries one chat message: text, a CHAT_MSG_TYPE, a list of MessageNode entries and a target
 * player given by both id and name. Each property maps to a fixed field tag, and the tags, not the
 * property names, must stay stable between sender and receiver.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChatRpt")]
    public partial class ChatRpt : IExtensible
    {
        public ChatRpt() { }

        /// <summary>
        /// Starts as "", and the matching [DefaultValue("")] means empty text is left off the wire.
        /// A receiver that gets no field 1 keeps this empty string.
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
        /// The enum is written as its integer value and skipped when it equals
        /// default(CHAT_MSG_TYPE).
        /// </summary>
        private CHAT_MSG_TYPE _msg_type = default(CHAT_MSG_TYPE);
        [ProtoMember(2, IsRequired = false, Name = @"msg_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(CHAT_MSG_TYPE))]
        public CHAT_MSG_TYPE msg_type
        {
            get { return _msg_type; }
            set { _msg_type = value; }
        }
        /// <summary>
        /// Readonly with a getter only, so deserialization appends decoded MessageNode items to
        /// this same list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MessageNode> _nodes = new global::System.Collections.Generic.List<MessageNode>();
        [ProtoMember(3, Name = @"nodes", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<MessageNode> nodes
        {
            get { return _nodes; }
        }
        private uint _to_playerid = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"to_playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint to_playerid
        {
            get { return _to_playerid; }
            set { _to_playerid = value; }
        }
        private string _to_playername = "";
        [ProtoMember(5, IsRequired = false, Name = @"to_playername", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string to_playername
        {
            get { return _to_playername; }
            set { _to_playername = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries an int err_code, a CHAT_MSG_TYPE msg_type and a repeated list of MessageNode entries
 * under tags 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChatNtf")]
    public partial class ChatNtf : IExtensible
    {
        public ChatNtf() { }

        private int _err_code = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// msg_type is sent as the enum's numeric varint. Numeric 0, which is
        /// default(CHAT_MSG_TYPE), is omitted, so a receiver sees the same value whether tag 2 was
        /// absent or explicitly 0.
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
        /// A readonly, get-only list that the serializer fills. Each node is a nested message
        /// written once per item in list order, and decoding into a reused instance appends to the
        /// nodes already there.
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

/*
 * Pairs a byte array with a CHAT_MSG_NODE_TYPE value. This class stores the bytes as a
 * length-delimited blob and never interprets them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"MessageNode")]
    public partial class MessageNode : IExtensible
    {
        public MessageNode() { }

        /// <summary>
        /// Unlike the string fields elsewhere, this starts as null. A message without field 1
        /// leaves data null, so callers must check before reading its length. A null array is not
        /// written.
        /// </summary>
        private byte[] _data = null;
        [ProtoMember(1, IsRequired = false, Name = @"data", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] data
        {
            get { return _data; }
            set { _data = value; }
        }
        private CHAT_MSG_NODE_TYPE _node_type = default(CHAT_MSG_NODE_TYPE);
        [ProtoMember(2, IsRequired = false, Name = @"node_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(CHAT_MSG_NODE_TYPE))]
        public CHAT_MSG_NODE_TYPE node_type
        {
            get { return _node_type; }
            set { _node_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

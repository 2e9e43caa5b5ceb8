/*
 * Protobuf-net message carrying a 64-bit askid and a bool reply as fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReplyAskLianMengReq")]
    public partial class ReplyAskLianMengReq : IExtensible
    {
        public ReplyAskLianMengReq() { }

        private ulong _askid = default(ulong);
        /// <summary>
        /// Tag 0x08; an askid of 0 is omitted, so the reader gets 0 whether or not it was sent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"askid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong askid
        {
            get { return _askid; }
            set { _askid = value; }
        }
        private bool _reply = default(bool);
        /// <summary>
        /// Tag 0x10; false is the default and is not written, so only true puts bytes on the wire,
        /// as 10 01.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"reply", DataFormat = DataFormat.Default)]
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

/*
 * Protobuf-net message with a signed err_no and a 64-bit friendid as fields 1 and 2, each written
 * only when it differs from its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReplyOneIvniteAck")]
    public partial class ReplyOneIvniteAck : IExtensible
    {
        public ReplyOneIvniteAck() { }

        private int _err_no = default(int);
        /// <summary>
        /// Tag 0x08; 0 is skipped on write as the default, and negatives take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        private ulong _friendid = default(ulong);
        /// <summary>
        /// Tag 0x10; for example, a friendid of 1 encodes as 10 01, while a value at or above 2^63
        /// takes ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"friendid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong friendid
        {
            get { return _friendid; }
            set { _friendid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

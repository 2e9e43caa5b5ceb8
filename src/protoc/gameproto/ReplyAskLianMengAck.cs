/*
 * Protobuf-net message carrying a 64-bit askid and a signed err_no as fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReplyAskLianMengAck")]
    public partial class ReplyAskLianMengAck : IExtensible
    {
        public ReplyAskLianMengAck() { }

        private ulong _askid = default(ulong);
        /// <summary>
        /// A ulong varint under tag 0x08; ids at or above 2^63 take ten bytes. An askid of 0 is not
        /// written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"askid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong askid
        {
            get { return _askid; }
            set { _askid = value; }
        }
        private int _err_no = default(int);
        /// <summary>
        /// Tag 0x10; a negative err_no costs ten bytes, and 0 is skipped as the default.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net message carrying a 64-bit friendid and a bool reply as fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReplyOneIvniteReq")]
    public partial class ReplyOneIvniteReq : IExtensible
    {
        public ReplyOneIvniteReq() { }

        private ulong _friendid = default(ulong);
        /// <summary>
        /// A ulong varint under tag 0x08; 0 is the default and is not written, so an absent field
        /// reads back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"friendid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong friendid
        {
            get { return _friendid; }
            set { _friendid = value; }
        }
        private bool _reply = default(bool);
        /// <summary>
        /// Tag 0x10; true writes 10 01 and false writes nothing, so a missing field reads back as
        /// false.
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

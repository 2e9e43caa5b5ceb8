/*
 * Protobuf-net contract carrying one unsigned 64-bit qwid at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetLianMengNameByMemberReq")]
    public partial class GetLianMengNameByMemberReq : IExtensible
    {
        public GetLianMengNameByMemberReq() { }

        private ulong _qwid = default(ulong);
        /// <summary>
        /// Varint-encoded; a qwid of 0 equals the default and is dropped on write, so 0 cannot be
        /// told apart from an unset value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"qwid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong qwid
        {
            get { return _qwid; }
            set { _qwid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

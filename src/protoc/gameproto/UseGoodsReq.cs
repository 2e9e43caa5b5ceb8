/*
 * Sends a 64-bit id under tag 1 and an unsigned kind under tag 2 as a protobuf-net message, and
 * writes each field only when it differs from 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UseGoodsReq")]
    public partial class UseGoodsReq : IExtensible
    {
        public UseGoodsReq() { }

        private ulong _id = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The ProtoMember tag numbers fix the wire layout, not the order of declarations;
        /// renumbering 1 or 2 breaks peers that read the old numbers.
        /// </summary>
        private uint _kind = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

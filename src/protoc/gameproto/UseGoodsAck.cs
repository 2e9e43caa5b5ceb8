/*
 * Pairs a signed error_no (tag 1) with a 64-bit unsigned id (tag 2) in a protobuf-net message;
 * both go out as varints, and each is dropped when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UseGoodsAck")]
    public partial class UseGoodsAck : IExtensible
    {
        public UseGoodsAck() { }

        private int _error_no = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"error_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }
        /// <summary>
        /// A full 64-bit id can take up to ten varint bytes, and an id of 0 cannot be told apart
        /// from no id.
        /// </summary>
        private ulong _id = default(ulong);
        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

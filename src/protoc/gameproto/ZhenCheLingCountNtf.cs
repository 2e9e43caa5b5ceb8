/*
 * Reports two unsigned counts, cur_count under tag 1 and max_count under tag 2, as a protobuf-net
 * message, and writes each as a varint only when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ZhenCheLingCountNtf")]
    public partial class ZhenCheLingCountNtf : IExtensible
    {
        public ZhenCheLingCountNtf() { }

        /// <summary>
        /// Nothing here keeps cur_count at or below max_count; a cur_count of 5 with a max_count of
        /// 3 serializes as sent.
        /// </summary>
        private uint _cur_count = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"cur_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint cur_count
        {
            get { return _cur_count; }
            set { _cur_count = value; }
        }
        private uint _max_count = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"max_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint max_count
        {
            get { return _max_count; }
            set { _max_count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

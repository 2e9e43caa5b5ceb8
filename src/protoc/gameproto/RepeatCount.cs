/*
 * Wraps one unsigned count as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"RepeatCount")]
    public partial class RepeatCount : IExtensible
    {
        public RepeatCount() { }

        private uint _count = default(uint);
        /// <summary>
        /// A uint varint under tag 0x08; for example, 300 encodes as 08 AC 02. A count of 0 equals
        /// the default and is not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

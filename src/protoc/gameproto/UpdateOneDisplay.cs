/*
 * Holds two unsigned numbers as a protobuf-net message, id under tag 1 and value under tag 2, and
 * writes each as a varint only when it is not 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateOneDisplay")]
    public partial class UpdateOneDisplay : IExtensible
    {
        public UpdateOneDisplay() { }

        private uint _id = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A value of 300 takes two varint bytes after its one-byte key, while values up to 127
        /// take one.
        /// </summary>
        private uint _value = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

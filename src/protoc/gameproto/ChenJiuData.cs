/*
 * Groups a uint kind with two repeated uint lists, id and value, in fields 1 to 3, each entry
 * written as a plain varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChenJiuData")]
    public partial class ChenJiuData : IExtensible
    {
        public ChenJiuData() { }

        private uint _kind = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        /// <summary>
        /// Read-only list filled by appending during deserialization. Nothing in this class ties
        /// its length to value, so pairing id[i] with value[i] is left to the code that builds or
        /// reads the message. No packing option is set, so each entry carries its own tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _id = new global::System.Collections.Generic.List<uint>();
        [ProtoMember(2, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> id
        {
            get { return _id; }
        }
        private readonly global::System.Collections.Generic.List<uint> _value = new global::System.Collections.Generic.List<uint>();
        [ProtoMember(3, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> value
        {
            get { return _value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Holds a single 64-bit armid as protobuf-net tag 1, written as a varint and skipped while it is
 * 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UseYiBaoKa")]
    public partial class UseYiBaoKa : IExtensible
    {
        public UseYiBaoKa() { }

        private ulong _armid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"armid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong armid
        {
            get { return _armid; }
            set { _armid = value; }
        }
        /// <summary>
        /// Holds unknown fields read from the wire so that they are written back out unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

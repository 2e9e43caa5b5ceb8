/*
 * Holds award under tag 1 and id under tag 2 as a protobuf-net message; both are unsigned varints,
 * and a field equal to 0 is skipped when written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateOneDisplayAward")]
    public partial class UpdateOneDisplayAward : IExtensible
    {
        public UpdateOneDisplayAward() { }

        private uint _award = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"award", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint award
        {
            get { return _award; }
            set { _award = value; }
        }
        private uint _id = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The Extensible helper keeps fields the reader does not know here and writes them back
        /// out, so they survive a read followed by a write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

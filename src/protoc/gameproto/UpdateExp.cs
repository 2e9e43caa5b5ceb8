/*
 * Carries one unsigned exp value in field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateExp")]
    public partial class UpdateExp : IExtensible
    {
        public UpdateExp() { }

        /// <summary>
        /// Sent as an unsigned varint and left out when 0; for example, 300 takes two bytes after
        /// the tag, and 0 writes nothing.
        /// </summary>
        private uint _exp = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

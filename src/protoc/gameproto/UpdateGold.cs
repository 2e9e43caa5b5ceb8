/*
 * Carries one unsigned gold value in field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateGold")]
    public partial class UpdateGold : IExtensible
    {
        public UpdateGold() { }

        /// <summary>
        /// Sent as an unsigned varint and left out when 0; for example, 100 takes one byte after
        /// the tag, while 200 takes two.
        /// </summary>
        private uint _gold = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

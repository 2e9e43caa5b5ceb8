/*
 * Carries one unsigned id as field 1. The default 0 is omitted, so a receiver that gets an empty
 * message sees id 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PlayerGetNewArmNtf")]
    public partial class PlayerGetNewArmNtf : IExtensible
    {
        public PlayerGetNewArmNtf() { }

        private uint _id = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

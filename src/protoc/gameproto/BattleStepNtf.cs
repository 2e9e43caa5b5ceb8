/*
 * Carries one signed battle_state integer under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BattleStepNtf")]
    public partial class BattleStepNtf : IExtensible
    {
        public BattleStepNtf() { }

        /// <summary>
        /// Has no initializer, but the int default of 0 matches DefaultValue(0), so a state of 0 is
        /// never sent. With TwosComplement, a negative state costs ten varint bytes.
        /// </summary>
        private int _battle_state;
        [ProtoMember(1, IsRequired = false, Name = @"battle_state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int battle_state
        {
            get { return _battle_state; }
            set { _battle_state = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * One entry per arm in a CleanOutProgressNtf: arm_id, exploit and item_id as signed fields 1 to 3,
 * each left off the wire when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CleanOutArmGetSet")]
    public partial class CleanOutArmGetSet : IExtensible
    {
        public CleanOutArmGetSet() { }

        private int _arm_id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int arm_id
        {
            get { return _arm_id; }
            set { _arm_id = value; }
        }
        /// <summary>
        /// The int type allows a negative exploit, which costs ten bytes on the wire because
        /// TwosComplement does not zigzag-encode.
        /// </summary>
        private int _exploit = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"exploit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int exploit
        {
            get { return _exploit; }
            set { _exploit = value; }
        }
        /// <summary>
        /// item_id is an int here, whereas Clear_Arm_Prop_Req carries arm_id and item_id as ulong.
        /// </summary>
        private int _item_id = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

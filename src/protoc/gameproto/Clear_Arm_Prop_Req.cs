/*
 * Request naming an arm and an item by 64-bit unsigned ids in fields 1 and 2, each omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"Clear_Arm_Prop_Req")]
    public partial class Clear_Arm_Prop_Req : IExtensible
    {
        public Clear_Arm_Prop_Req() { }

        /// <summary>
        /// As a ulong varint, an id takes one byte up to 127 and ten bytes for the largest value,
        /// 18446744073709551615. An id of 0 sends no field at all.
        /// </summary>
        private ulong _arm_id = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong arm_id
        {
            get { return _arm_id; }
            set { _arm_id = value; }
        }
        private ulong _item_id = default(ulong);
        [ProtoMember(2, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

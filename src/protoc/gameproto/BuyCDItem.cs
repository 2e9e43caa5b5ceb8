/*
 * Holds an item_id and an item_kind, both uint, plus a double remaining_time under tags 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BuyCDItem")]
    public partial class BuyCDItem : IExtensible
    {
        public BuyCDItem() { }

        /// <summary>
        /// Both ids are unsigned varints: an id of 300 takes two bytes, and 0 is not sent at all.
        /// </summary>
        private uint _item_id = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private uint _item_kind = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"item_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint item_kind
        {
            get { return _item_kind; }
            set { _item_kind = value; }
        }
        /// <summary>
        /// As in BuildingCDItem, remaining_time is a double. A value of 0.0 matches the default and
        /// is left out, so only nonzero times reach the wire.
        /// </summary>
        private double _remaining_time = default(double);
        [ProtoMember(3, IsRequired = false, Name = @"remaining_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double remaining_time
        {
            get { return _remaining_time; }
            set { _remaining_time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

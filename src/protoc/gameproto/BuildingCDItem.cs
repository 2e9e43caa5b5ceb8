/*
 * Describes one timer entry as a protobuf-net message: building_kind (uint), building_level and
 * building_pos (int), a double remaining_time and an int total_time under tags 1 to 5. Every field
 * defaults to zero and is omitted when zero. Tags 1 to 3 line up with CBuildingPro's kind, level
 * and position fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BuildingCDItem")]
    public partial class BuildingCDItem : IExtensible
    {
        public BuildingCDItem() { }

        /// <summary>
        /// building_kind is a raw uint here, while CBuildingPro stores the kind as the
        /// BUILDING_KIND enum. Both are written as varints, so a kind value of 4 produces the same
        /// byte in either class.
        /// </summary>
        private uint _building_kind = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"building_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint building_kind
        {
            get { return _building_kind; }
            set { _building_kind = value; }
        }
        private int _building_level = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"building_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int building_level
        {
            get { return _building_level; }
            set { _building_level = value; }
        }
        private int _building_pos = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"building_pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int building_pos
        {
            get { return _building_pos; }
            set { _building_pos = value; }
        }
        /// <summary>
        /// remaining_time is a double while total_time is an int, so the remaining value can hold
        /// fractions. This class does not clamp it to total_time, so nothing here stops
        /// remaining_time from exceeding total_time.
        /// </summary>
        private double _remaining_time = default(double);
        [ProtoMember(4, IsRequired = false, Name = @"remaining_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double remaining_time
        {
            get { return _remaining_time; }
            set { _remaining_time = value; }
        }
        /// <summary>
        /// A total_time of 0 equals the default and is not written. An entry whose five fields are
        /// all zero serializes to nothing but its extension data.
        /// </summary>
        private int _total_time = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"total_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int total_time
        {
            get { return _total_time; }
            set { _total_time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

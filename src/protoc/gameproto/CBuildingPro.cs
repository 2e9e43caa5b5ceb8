/*
 * Describes one building as a BUILDING_KIND enum bd_kind plus an int bd_level and an int bd_pos
 * under tags 1 to 3. BuildingData.bds holds a list of these, each written as a nested message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CBuildingPro")]
    public partial class CBuildingPro : IExtensible
    {
        public CBuildingPro() { }

        /// <summary>
        /// The enum is written as its numeric value in a varint. default(BUILDING_KIND), numeric 0,
        /// is skipped, so an entry with that kind carries no tag 1.
        /// </summary>
        private BUILDING_KIND _bd_kind = default(BUILDING_KIND);
        [ProtoMember(1, IsRequired = false, Name = @"bd_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(BUILDING_KIND))]
        public BUILDING_KIND bd_kind
        {
            get { return _bd_kind; }
            set { _bd_kind = value; }
        }
        private int _bd_level = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"bd_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bd_level
        {
            get { return _bd_level; }
            set { _bd_level = value; }
        }
        /// <summary>
        /// bd_pos shares tag 3 and type with BuildingCDItem.building_pos, and bd_level shares tag 2
        /// with building_level, so those fields decode across both types.
        /// </summary>
        private int _bd_pos = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"bd_pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bd_pos
        {
            get { return _bd_pos; }
            set { _bd_pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

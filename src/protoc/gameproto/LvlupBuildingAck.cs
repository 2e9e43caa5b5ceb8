/*
 * Carries a BUILDING_KIND, an int level, an int position and an int error number as fields 1 to 4,
 * all optional. The kind and position repeat the two fields of LvlupBuildingReq, but position is
 * number 3 here and number 2 there. Code that copies between the two must therefore match them by
 * name, not by number.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"LvlupBuildingAck")]
    public partial class LvlupBuildingAck : IExtensible
    {
        public LvlupBuildingAck() { }

        /// <summary>
        /// An enum travels as the varint of its underlying number. default(BUILDING_KIND) is its
        /// zero value, which is omitted on write, so that value and an unset kind look the same to
        /// a reader.
        /// </summary>
        private BUILDING_KIND _building_kind = default(BUILDING_KIND);
        [ProtoMember(1, IsRequired = false, Name = @"building_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(BUILDING_KIND))]
        public BUILDING_KIND building_kind
        {
            get { return _building_kind; }
            set { _building_kind = value; }
        }
        /// <summary>
        /// Signed int, so level 0 is omitted and a negative level would be sign-extended to ten
        /// bytes.
        /// </summary>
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
        /// A zero error_no is never written, so an absent field 4 decodes as 0.
        /// </summary>
        private int _error_no = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"error_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

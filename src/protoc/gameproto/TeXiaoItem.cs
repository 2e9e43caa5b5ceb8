/*
 * Describes one entry as a protobuf-net message: an ITEM_TYPE category, an int id and an int
 * number, as fields 1 to 3. The item type defaults to e_exp both in the backing field and in
 * DefaultValue. An e_exp entry is therefore not written, and a reader that finds no field 1 still
 * sees e_exp.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"TeXiaoItem")]
    public class TeXiaoItem : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public TeXiaoItem()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A nested enum whose wire values are the integers given in each ProtoEnum. The numbering
        /// skips 8, so no member maps to it, and no member maps to 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ITEM_TYPE")]
        public enum ITEM_TYPE
        {
            [global::ProtoBuf.ProtoEnum(Name = @"e_exp", Value = 1)]
            e_exp = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"e_np", Value = 2)]
            e_np = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"e_food", Value = 3)]
            e_food = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"e_item", Value = 4)]
            e_item = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"e_min_xin", Value = 5)]
            e_min_xin = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"e_gold", Value = 6)]
            e_gold = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"e_arm_card", Value = 7)]
            e_arm_card = 7,
            [global::ProtoBuf.ProtoEnum(Name = @"e_yuanbao", Value = 9)]
            e_yuanbao = 9,
            [global::ProtoBuf.ProtoEnum(Name = @"e_bingli", Value = 10)]
            e_bingli = 10,
            [global::ProtoBuf.ProtoEnum(Name = @"e_award_score", Value = 11)]
            e_award_score = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"e_award_zhangong", Value = 12)]
            e_award_zhangong = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"e_award_yaohun", Value = 13)]
            e_award_yaohun = 13,
            /// <summary>
            /// e_award_jingpo, at 14, is the highest value, so every member fits in one varint
            /// byte.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"e_award_jingpo", Value = 14)]
            e_award_jingpo = 14
        }

        /// <summary>
        /// Starts at e_exp, value 1, so an unsent field 1 still leaves the field on a member of the
        /// enum, since no member has value 0.
        /// </summary>
        private TeXiaoItem.ITEM_TYPE _itemtype = TeXiaoItem.ITEM_TYPE.e_exp;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(TeXiaoItem.ITEM_TYPE.e_exp)]
        public TeXiaoItem.ITEM_TYPE itemtype
        {
            get { return _itemtype; }
            set { _itemtype = value; }
        }

        private int _id;

        /// <summary>
        /// id and number are plain ints: 0 is omitted, and a negative value takes ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _number;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
    }
}

/*
 * Describes one CardRecord row as a protobuf-net message with 29 tagged fields. Three are strings
 * (name, zi_name and desc), fcost is a fixed-size float, skills is a repeated list of
 * WillLearnSkill submessages, and every other field is a signed or unsigned varint. Each scalar
 * field is skipped on write while it equals its default of 0 or the empty string, and reads back
 * as that default when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"CardRecord")]
    public partial class CardRecord : IExtensible
    {
        public CardRecord() { }

        /// <summary>
        /// A negative id would cost ten varint bytes, while an id of 0 is not written at all.
        /// </summary>
        private int _id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Strings are written as a length prefix plus UTF-8 bytes; a five-character ASCII name
        /// costs one key byte (0x12), one length byte and five data bytes.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// zi_name is independent of name: either string can be empty while the other is set, and
        /// an empty one is simply omitted.
        /// </summary>
        private string _zi_name = "";
        [ProtoMember(3, IsRequired = false, Name = @"zi_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string zi_name
        {
            get { return _zi_name; }
            set { _zi_name = value; }
        }
        /// <summary>
        /// kind and the other int fields here accept any value, because no range check happens
        /// during serialize or deserialize.
        /// </summary>
        private int _kind = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        /// <summary>
        /// level is unsigned while kind is signed, so a negative number cannot be stored here.
        /// </summary>
        private uint _level = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _pin_zhi = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"pin_zhi", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pin_zhi
        {
            get { return _pin_zhi; }
            set { _pin_zhi = value; }
        }
        private int _xing_ge = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"xing_ge", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int xing_ge
        {
            get { return _xing_ge; }
            set { _xing_ge = value; }
        }
        private int _zhen_ying = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"zhen_ying", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhen_ying
        {
            get { return _zhen_ying; }
            set { _zhen_ying = value; }
        }
        private int _zhi_ye = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"zhi_ye", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhi_ye
        {
            get { return _zhi_ye; }
            set { _zhi_ye = value; }
        }
        /// <summary>
        /// The key byte for bing_zhong at tag 10 is 0x50, computed as (10 &lt;&lt; 3) | 0 for a
        /// varint.
        /// </summary>
        private int _bing_zhong = default(int);
        [ProtoMember(10, IsRequired = false, Name = @"bing_zhong", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bing_zhong
        {
            get { return _bing_zhong; }
            set { _bing_zhong = value; }
        }
        /// <summary>
        /// FixedSize stores fcost as four little-endian bytes rather than a varint, so 1.5 costs a
        /// one-byte key (0x5D) plus four bytes; 0.0 is still omitted as the default.
        /// </summary>
        private float _fcost = default(float);
        [ProtoMember(11, IsRequired = false, Name = @"fcost", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float fcost
        {
            get { return _fcost; }
            set { _fcost = value; }
        }
        /// <summary>
        /// wu, fang, minjie, zhi and ren are each followed on the next tag by a field named with
        /// _lvlup_kind, but each value is stored and sent on its own, with no check between them.
        /// </summary>
        private uint _wu = default(uint);
        [ProtoMember(12, IsRequired = false, Name = @"wu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint wu
        {
            get { return _wu; }
            set { _wu = value; }
        }
        private uint _wu_lvlup_kind = default(uint);
        [ProtoMember(13, IsRequired = false, Name = @"wu_lvlup_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint wu_lvlup_kind
        {
            get { return _wu_lvlup_kind; }
            set { _wu_lvlup_kind = value; }
        }
        private uint _fang = default(uint);
        [ProtoMember(14, IsRequired = false, Name = @"fang", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint fang
        {
            get { return _fang; }
            set { _fang = value; }
        }
        /// <summary>
        /// At tag 15, this is the last field whose key fits in one byte, since 15 &lt;&lt; 3 = 120.
        /// </summary>
        private uint _fang_lvlup_kind = default(uint);
        [ProtoMember(15, IsRequired = false, Name = @"fang_lvlup_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint fang_lvlup_kind
        {
            get { return _fang_lvlup_kind; }
            set { _fang_lvlup_kind = value; }
        }
        /// <summary>
        /// From tag 16 on, each key needs two varint bytes, because 16 &lt;&lt; 3 = 128 is above
        /// the single-byte limit of 127.
        /// </summary>
        private uint _minjie = default(uint);
        [ProtoMember(16, IsRequired = false, Name = @"minjie", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint minjie
        {
            get { return _minjie; }
            set { _minjie = value; }
        }
        /// <summary>
        /// The partner of minjie is named min_lvlup_kind; serialization goes by tag 17, so the
        /// member name matters only to code that refers to it.
        /// </summary>
        private uint _min_lvlup_kind = default(uint);
        [ProtoMember(17, IsRequired = false, Name = @"min_lvlup_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint min_lvlup_kind
        {
            get { return _min_lvlup_kind; }
            set { _min_lvlup_kind = value; }
        }
        private uint _zhi = default(uint);
        [ProtoMember(18, IsRequired = false, Name = @"zhi", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint zhi
        {
            get { return _zhi; }
            set { _zhi = value; }
        }
        private uint _zhi_lvlup_kind = default(uint);
        [ProtoMember(19, IsRequired = false, Name = @"zhi_lvlup_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint zhi_lvlup_kind
        {
            get { return _zhi_lvlup_kind; }
            set { _zhi_lvlup_kind = value; }
        }
        private uint _ren = default(uint);
        [ProtoMember(20, IsRequired = false, Name = @"ren", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint ren
        {
            get { return _ren; }
            set { _ren = value; }
        }
        private uint _ren_lvlup_kind = default(uint);
        [ProtoMember(21, IsRequired = false, Name = @"ren_lvlup_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint ren_lvlup_kind
        {
            get { return _ren_lvlup_kind; }
            set { _ren_lvlup_kind = value; }
        }
        /// <summary>
        /// xin at tag 22 is not followed by a matching _lvlup_kind field.
        /// </summary>
        private uint _xin = default(uint);
        [ProtoMember(22, IsRequired = false, Name = @"xin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint xin
        {
            get { return _xin; }
            set { _xin = value; }
        }
        private uint _tongshi_exp = default(uint);
        [ProtoMember(23, IsRequired = false, Name = @"tongshi_exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint tongshi_exp
        {
            get { return _tongshi_exp; }
            set { _tongshi_exp = value; }
        }
        private int _bing_li_zhi = default(int);
        [ProtoMember(24, IsRequired = false, Name = @"bing_li_zhi", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bing_li_zhi
        {
            get { return _bing_li_zhi; }
            set { _bing_li_zhi = value; }
        }
        /// <summary>
        /// limit_number is signed, so a negative value can be stored and would serialize as ten
        /// bytes; this class does not enforce any limit with it.
        /// </summary>
        private int _limit_number = default(int);
        [ProtoMember(25, IsRequired = false, Name = @"limit_number", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int limit_number
        {
            get { return _limit_number; }
            set { _limit_number = value; }
        }
        private int _head_pic_id = default(int);
        [ProtoMember(26, IsRequired = false, Name = @"head_pic_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int head_pic_id
        {
            get { return _head_pic_id; }
            set { _head_pic_id = value; }
        }
        private int _dogkindid = default(int);
        [ProtoMember(27, IsRequired = false, Name = @"dogkindid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dogkindid
        {
            get { return _dogkindid; }
            set { _dogkindid = value; }
        }
        /// <summary>
        /// Like name and zi_name, desc starts as empty rather than null, so reading a row that
        /// lacks it still yields a string.
        /// </summary>
        private string _desc = "";
        [ProtoMember(28, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        /// <summary>
        /// Each WillLearnSkill is written as its own tag 29 entry with a two-byte key (0xEA 0x01,
        /// from (29 &lt;&lt; 3) | 2 = 234), then a length and the submessage bytes. The list is
        /// read-only and created here, so it is never null, and reading a row appends skills in
        /// wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WillLearnSkill> _skills = new global::System.Collections.Generic.List<WillLearnSkill>();
        [ProtoMember(29, Name = @"skills", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<WillLearnSkill> skills
        {
            get { return _skills; }
        }
        /// <summary>
        /// Any tags outside 1 to 29 found on the wire are held here and written back, so rows that
        /// carry extra fields keep them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Declares protobuf-net contracts for table data: row classes whose members are all optional
 * scalar fields, and list classes that wrap a repeated field 1 of those rows. SPlayerLevelList
 * collects PlayerLevelRecord rows and SOfficialList collects SOfficialRecord rows. A third row
 * type, ArmsIDNameRecord, follows the same member pattern. Because every scalar member has a zero
 * or empty DefaultValue, a column left at 0 or "" emits nothing, and reading the row back yields
 * that same value. Each class keeps an extension slot for fields it does not declare.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"PlayerLevelRecord")]
    public class PlayerLevelRecord : IExtensible
    {
        /// <summary>
        /// All four columns are optional. _name is pre-set to string.Empty, so an unnamed level
        /// writes nothing for field 2, and id, exp and cost_lianchao are likewise dropped at 0.
        /// </summary>
        private int _id;
        private string _name = string.Empty;
        private uint _exp;
        private uint _cost_lianchao;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// exp is a uint written as a plain varint: values up to 127 take one byte, and 128 takes
        /// two (0x80 0x01).
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"cost_lianchao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint cost_lianchao
        {
            get { return _cost_lianchao; }
            set { _cost_lianchao = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"SPlayerLevelList")]
    public class SPlayerLevelList : IExtensible
    {
        /// <summary>
        /// The list is get-only and never reassigned, so callers and the deserializer fill this
        /// same instance. Each PlayerLevelRecord is written as its own length-delimited field 1
        /// entry in list order, and an empty list writes nothing.
        /// </summary>
        private readonly List<PlayerLevelRecord> _record = new List<PlayerLevelRecord>();
        /// <summary>
        /// The @ only marks a verbatim identifier; both the property and its wire name are record.
        /// </summary>
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"record")]
        public List<PlayerLevelRecord> @record
        {
            get { return _record; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"SOfficialRecord")]
    public class SOfficialRecord : IExtensible
    {
        /// <summary>
        /// Fourteen backing fields, one per ProtoMember 1 to 14. Only _offical_name has a
        /// non-default start, string.Empty, which matches its DefaultValue, so a freshly built
        /// record serializes to zero bytes.
        /// </summary>
        private int _offical_id;
        private string _offical_name = string.Empty;
        private int _foodstuff;
        private int _exploit;
        private int _playerlevel;
        private int _zhi;
        private int _wu;
        private int _fang;
        private int _min_jie;
        private int _ren;
        private int _inc_jimoushanghai;
        private int _inc_hurt_per;
        private int _inc_basc_recover;
        private int _inc_bing_li_zhi;
        /// <summary>
        /// Field numbers up to 15 fit a single-byte tag, so each populated column costs one tag
        /// byte plus its varint. A record with only offical_id 5 encodes as 0x08 0x05.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"offical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int offical_id
        {
            get { return _offical_id; }
            set { _offical_id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"offical_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string offical_name
        {
            get { return _offical_name; }
            set { _offical_name = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"foodstuff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int foodstuff
        {
            get { return _foodstuff; }
            set { _foodstuff = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"exploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int exploit
        {
            get { return _exploit; }
            set { _exploit = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"playerlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int playerlevel
        {
            get { return _playerlevel; }
            set { _playerlevel = value; }
        }
        /// <summary>
        /// zhi through ren (fields 6 to 10) are signed ints. A negative value in any of them
        /// encodes as a 10-byte varint under TwosComplement, far larger than a small positive one.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"zhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int zhi
        {
            get { return _zhi; }
            set { _zhi = value; }
        }
        [ProtoMember(7, IsRequired = false, Name = @"wu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int wu
        {
            get { return _wu; }
            set { _wu = value; }
        }
        [ProtoMember(8, IsRequired = false, Name = @"fang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int fang
        {
            get { return _fang; }
            set { _fang = value; }
        }
        [ProtoMember(9, IsRequired = false, Name = @"min_jie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int min_jie
        {
            get { return _min_jie; }
            set { _min_jie = value; }
        }
        [ProtoMember(10, IsRequired = false, Name = @"ren", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ren
        {
            get { return _ren; }
            set { _ren = value; }
        }
        /// <summary>
        /// The inc_ columns, fields 11 to 14, use tag bytes 0x58, 0x60, 0x68 and 0x70 (field number
        /// shifted left by 3, varint wire type 0).
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"inc_jimoushanghai", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int inc_jimoushanghai
        {
            get { return _inc_jimoushanghai; }
            set { _inc_jimoushanghai = value; }
        }
        [ProtoMember(12, IsRequired = false, Name = @"inc_hurt_per", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int inc_hurt_per
        {
            get { return _inc_hurt_per; }
            set { _inc_hurt_per = value; }
        }
        [ProtoMember(13, IsRequired = false, Name = @"inc_basc_recover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int inc_basc_recover
        {
            get { return _inc_basc_recover; }
            set { _inc_basc_recover = value; }
        }
        /// <summary>
        /// Field 14 is the highest number here. A column added as 16 or above would need a two-byte
        /// tag.
        /// </summary>
        [ProtoMember(14, IsRequired = false, Name = @"inc_bing_li_zhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int inc_bing_li_zhi
        {
            get { return _inc_bing_li_zhi; }
            set { _inc_bing_li_zhi = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"SOfficialList")]
    public class SOfficialList : IExtensible
    {
        /// <summary>
        /// Same wrapper shape as SPlayerLevelList, but holding SOfficialRecord rows. Both use field
        /// 1 with length-delimited entries, so the encoded bytes alone do not say which list type
        /// produced them.
        /// </summary>
        private readonly List<SOfficialRecord> _record = new List<SOfficialRecord>();
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"record")]
        public List<SOfficialRecord> @record
        {
            get { return _record; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"ArmsIDNameRecord")]
    public class ArmsIDNameRecord : IExtensible
    {
        /// <summary>
        /// A row of four optional columns. Only _name starts non-null, as string.Empty to match its
        /// DefaultValue, so an unnamed row omits field 2.
        /// </summary>
        private int _id;
        private string _name = string.Empty;
        private int _xingdong;
        private int _gongji;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// xingdong and gongji are signed and skipped at 0. With both at 0 and name empty, a row
        /// with id 3 encodes as just 0x08 0x03.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"xingdong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int xingdong
        {
            get { return _xingdong; }
            set { _xingdong = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"gongji", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int gongji
        {
            get { return _gongji; }
            set { _gongji = value; }
        }

        /// <summary>
        /// While reading, the library fills this slot only when it meets a field number other than
        /// 1 to 4, and it writes those stored bytes back out on the next serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

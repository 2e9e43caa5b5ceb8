using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"LianMengData")]
    public partial class LianMengData : IExtensible
    {
        public LianMengData() { }

        private uint _count = default(uint);
        /// <summary>
        /// Field number 1 is the wire identity: renaming the property is harmless, but renumbering
        /// breaks existing peers. With IsRequired false and a default of 0, a count of 0 is never
        /// written. A count of 300 is written as key byte 8, then a two-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        private uint _id = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _level = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// An absent field 4 reads back as "". An empty value is omitted on write, and key byte 34
        /// marks it when it is present.
        /// </summary>
        private string _mengzhuname = "";
        [ProtoMember(4, IsRequired = false, Name = @"mengzhuname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string mengzhuname
        {
            get { return _mengzhuname; }
            set { _mengzhuname = value; }
        }
        private uint _pos = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private string _strXuanYan = "";
        [ProtoMember(6, IsRequired = false, Name = @"strXuanYan", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strXuanYan
        {
            get { return _strXuanYan; }
            set { _strXuanYan = value; }
        }
        private string _strname = "";
        [ProtoMember(7, IsRequired = false, Name = @"strname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strname
        {
            get { return _strname; }
            set { _strname = value; }
        }
        private uint _sum_exp = default(uint);
        [ProtoMember(8, IsRequired = false, Name = @"sum_exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint sum_exp
        {
            get { return _sum_exp; }
            set { _sum_exp = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare, so they survive a decode and
        /// re-encode round trip. It stays null until the library asks for it with createIfMissing
        /// true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

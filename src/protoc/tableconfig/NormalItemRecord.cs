/*
 * Defines one item entry as a protobuf-net message of seven optional fields. id, kind and min_kind
 * are int varints (fields 1, 3 and 4), and name, bing_zhong, shuxing and desc are length-prefixed
 * UTF-8 strings (fields 2, 5, 6 and 7). A freshly built record holds only defaults, so it
 * serializes to nothing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"NormalItemRecord")]
    public partial class NormalItemRecord : IExtensible
    {
        public NormalItemRecord() { }

        private int _id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// A record decoded without field 2 keeps this "" value, so name is not null unless it is
        /// set to null.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _kind = default(int);
        /// <summary>
        /// The number 3, not the name, identifies kind on the wire, so renumbering it breaks
        /// reading existing data while renaming it does not.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        private int _min_kind = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"min_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int min_kind
        {
            get { return _min_kind; }
            set { _min_kind = value; }
        }
        private string _bing_zhong = "";
        /// <summary>
        /// bing_zhong is written as length-prefixed UTF-8, so a value of three Chinese characters
        /// takes 9 bytes, plus one length byte and one tag byte.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"bing_zhong", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string bing_zhong
        {
            get { return _bing_zhong; }
            set { _bing_zhong = value; }
        }
        private string _shuxing = "";
        [ProtoMember(6, IsRequired = false, Name = @"shuxing", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string shuxing
        {
            get { return _shuxing; }
            set { _shuxing = value; }
        }
        private string _desc = "";
        [ProtoMember(7, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

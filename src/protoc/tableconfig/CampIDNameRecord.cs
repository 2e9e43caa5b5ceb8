/*
 * Describes one row for protobuf-net with a signed id (tag 1), a string name (tag 2) and an
 * unsigned cheng_zhu_id (tag 3); the string is length-prefixed UTF-8 and the numbers are varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"CampIDNameRecord")]
    public partial class CampIDNameRecord : IExtensible
    {
        public CampIDNameRecord() { }

        private int _id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Starts as the empty string, which is also the default, so an empty name is not written
        /// and reads back as empty.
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
        /// Left out of the output while it is 0.
        /// </summary>
        private uint _cheng_zhu_id = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"cheng_zhu_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint cheng_zhu_id
        {
            get { return _cheng_zhu_id; }
            set { _cheng_zhu_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

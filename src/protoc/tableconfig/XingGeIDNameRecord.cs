/*
 * Pairs an int id (field 1) with a string name (field 2) in a protobuf-net message; both fields
 * are optional and start at 0 and "".
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"XingGeIDNameRecord")]
    public partial class XingGeIDNameRecord : IExtensible
    {
        public XingGeIDNameRecord() { }

        /// <summary>
        /// An id of 0 equals its DefaultValue and is not written, so a decoded record cannot tell
        /// an explicit 0 from a missing id.
        /// </summary>
        private int _id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

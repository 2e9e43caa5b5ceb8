/*
 * Protobuf-net contract GengGaoData with an optional 64-bit integer at field 1 and an optional
 * string at field 2; both start at their declared defaults, so a fresh instance serializes to
 * nothing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GengGaoData")]
    public partial class GengGaoData : IExtensible
    {
        public GengGaoData() { }

        private long _genggaotime = default(long);
        /// <summary>
        /// Varint encoding: a negative value such as -1 takes ten bytes on the wire, while 0
        /// matches the default and is left out.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"genggaotime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long genggaotime
        {
            get { return _genggaotime; }
            set { _genggaotime = value; }
        }
        private string _str = "";
        [ProtoMember(2, IsRequired = false, Name = @"str", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string str
        {
            get { return _str; }
            set { _str = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Sends a single optional string as field 1. Because "" is the default, an empty request encodes
 * to nothing, and a missing field decodes to "" rather than null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"LianMengGengGaoReq")]
    public partial class LianMengGengGaoReq : IExtensible
    {
        public LianMengGengGaoReq() { }

        private string _str = "";
        [ProtoMember(1, IsRequired = false, Name = @"str", DataFormat = DataFormat.Default)]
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

/*
 * Wraps one optional string as field 1. It defaults to "", so an empty text encodes to an empty
 * message and a missing field reads back as "".
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"MsgNodeText")]
    public partial class MsgNodeText : IExtensible
    {
        public MsgNodeText() { }

        private string _text = "";
        [ProtoMember(1, IsRequired = false, Name = @"text", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

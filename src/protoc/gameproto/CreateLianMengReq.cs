/*
 * Request carrying two strings, strname in field 1 and strxuanyan in field 2, each written as a
 * length-prefixed UTF-8 value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CreateLianMengReq")]
    public partial class CreateLianMengReq : IExtensible
    {
        public CreateLianMengReq() { }

        /// <summary>
        /// Both strings start as "" and carry [DefaultValue("")], so an empty value is omitted. A
        /// receiver that gets neither field ends up with empty strings rather than null.
        /// </summary>
        private string _strname = "";
        [ProtoMember(1, IsRequired = false, Name = @"strname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strname
        {
            get { return _strname; }
            set { _strname = value; }
        }
        private string _strxuanyan = "";
        [ProtoMember(2, IsRequired = false, Name = @"strxuanyan", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strxuanyan
        {
            get { return _strxuanyan; }
            set { _strxuanyan = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

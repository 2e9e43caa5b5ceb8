/*
 * Request carrying a single text as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AlterLianMengXuanYanReq")]
    public partial class AlterLianMengXuanYanReq : IExtensible
    {
        public AlterLianMengXuanYanReq() { }

        /// <summary>
        /// Written as UTF-8 with a length prefix; the byte length, not the character count, sets
        /// the message size.
        /// </summary>
        private string _strxuanyan = "";
        [ProtoMember(1, IsRequired = false, Name = @"strxuanyan", DataFormat = DataFormat.Default)]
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

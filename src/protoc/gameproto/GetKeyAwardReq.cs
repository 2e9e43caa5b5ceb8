/*
 * Defines a request carrying one string under tag 1, written length-prefixed in UTF-8.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetKeyAwardReq")]
    public partial class GetKeyAwardReq : IExtensible
    {
        public GetKeyAwardReq() { }

        /// <summary>
        /// Starts as an empty string, which equals the DefaultValue and is not written; a key "ab"
        /// goes out as 0A 02 61 62.
        /// </summary>
        private string _key = System.String.Empty;
        [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

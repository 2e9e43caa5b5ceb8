/*
 * Nested message with two optional strings, desction at tag 1 and title at tag 2. It is the
 * element type of PyGetGoodActivePanelAck.actives.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyGoodActiveInfo")]
    public partial class PyGoodActiveInfo : IExtensible
    {
        public PyGoodActiveInfo() { }

        /// <summary>
        /// The field starts as an empty string, and empty is the default, so an empty value is not
        /// written and reads back as empty rather than null. Text is encoded as length-prefixed
        /// UTF-8.
        /// </summary>
        private string _desction = "";
        [ProtoMember(1, IsRequired = false, Name = @"desction", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string desction
        {
            get { return _desction; }
            set { _desction = value; }
        }
        private string _title = "";
        [ProtoMember(2, IsRequired = false, Name = @"title", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

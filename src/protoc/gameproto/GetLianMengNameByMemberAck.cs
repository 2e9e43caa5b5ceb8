/*
 * Protobuf-net contract returning one optional string, strname, at field 1, written as UTF-8 with
 * a length prefix.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetLianMengNameByMemberAck")]
    public partial class GetLianMengNameByMemberAck : IExtensible
    {
        public GetLianMengNameByMemberAck() { }

        /// <summary>
        /// Starts as the empty string, not null; an empty value matches the default and is not
        /// written.
        /// </summary>
        private string _strname = "";
        [ProtoMember(1, IsRequired = false, Name = @"strname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strname
        {
            get { return _strname; }
            set { _strname = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net contract carrying one optional int, page, at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetPlayerMsgReq")]
    public partial class GetPlayerMsgReq : IExtensible
    {
        public GetPlayerMsgReq() { }

        private int _page = default(int);
        /// <summary>
        /// Varint-encoded; page 0 equals the default and is not written, so requesting page 0 sends
        /// an empty body.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"page", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Sends one unsigned pagenumber as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowAllLianMengReq")]
    public partial class ShowAllLianMengReq : IExtensible
    {
        public ShowAllLianMengReq() { }

        private uint _pagenumber = default(uint);
        /// <summary>
        /// Varint under tag 0x08; for example, page 2 encodes as 08 02, while 0 equals the default
        /// and is not written, so a receiver sees 0 in both cases.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"pagenumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint pagenumber
        {
            get { return _pagenumber; }
            set { _pagenumber = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net contract carrying one optional unsigned int, err_no, at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetEmailAwardAck")]
    public partial class GetEmailAwardAck : IExtensible
    {
        public GetEmailAwardAck() { }

        private uint _err_no = default(uint);
        /// <summary>
        /// A value of 0 matches the default and is not written; any non-zero value is sent as a
        /// varint, for example 300 as the two bytes 0xAC 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net contract carrying one optional int, err_code, at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetGMAwardAck")]
    public partial class GetGMAwardAck : IExtensible
    {
        public GetGMAwardAck() { }

        private int _err_code = default(int);
        /// <summary>
        /// Varint-encoded and left out when 0; a negative code such as -1 costs ten bytes since
        /// TwosComplement does not zigzag-encode.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

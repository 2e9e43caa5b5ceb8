/*
 * A reply carrying one signed error_code under tag 1. Because it is 0 by default, it is left off
 * the wire when 0 and reads back as 0 when absent.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyDengLuGetGiftAck")]
    public class PyDengLuGetGiftAck : ProtoBuf.IExtensible
    {
        private int _error_code;
        private ProtoBuf.IExtension extensionObject;

        public PyDengLuGetGiftAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Key byte 0x08; a negative code is written as a ten-byte varint.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="error_code", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int error_code
        {
            get
            {
                return this._error_code;
            }
            set
            {
                this._error_code = value;
            }
        }
    }
}

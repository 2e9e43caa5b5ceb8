/*
 * A reply holding one signed error_code under tag 1.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyMeiRiLeiJiZaiXianGetGiftAck")]
    public class PyMeiRiLeiJiZaiXianGetGiftAck : ProtoBuf.IExtensible
    {
        private int _error_code;
        private ProtoBuf.IExtension extensionObject;

        public PyMeiRiLeiJiZaiXianGetGiftAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// 0 is the default, so a reply with error_code 0 encodes to no bytes; negative values take
        /// ten bytes as TwosComplement varints.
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

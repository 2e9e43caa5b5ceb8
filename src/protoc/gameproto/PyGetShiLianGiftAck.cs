/*
 * A reply holding one signed err_no under tag 1.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGetShiLianGiftAck")]
    public class PyGetShiLianGiftAck : ProtoBuf.IExtensible
    {
        private int _err_no;
        private ProtoBuf.IExtension extensionObject;

        public PyGetShiLianGiftAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// 0 is the default, so a reply with err_no 0 encodes to no bytes; negative values take ten
        /// bytes as TwosComplement varints.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="err_no", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int err_no
        {
            get
            {
                return this._err_no;
            }
            set
            {
                this._err_no = value;
            }
        }
    }
}

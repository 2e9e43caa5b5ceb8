/*
 * A reply holding one signed err_no value under tag 1, with no other fields.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyChongZhiActive20130126GetAwardAck")]
    public class PyChongZhiActive20130126GetAwardAck : ProtoBuf.IExtensible
    {
        private int _err_no;
        private ProtoBuf.IExtension extensionObject;

        public PyChongZhiActive20130126GetAwardAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Sent as a signed varint. 0 is the default and is not written, so a reply with err_no 0
        /// serializes to no bytes, and any negative value takes ten bytes in two's complement form.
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

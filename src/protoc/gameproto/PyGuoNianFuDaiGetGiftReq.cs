/*
 * A request carrying one unsigned fudai_id under tag 1.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGuoNianFuDaiGetGiftReq")]
    public class PyGuoNianFuDaiGetGiftReq : ProtoBuf.IExtensible
    {
        private uint _fudai_id;
        private ProtoBuf.IExtension extensionObject;

        public PyGuoNianFuDaiGetGiftReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Has the same type as the entries of fudai_ids in PyGuoNianFuDaiGiftInfoAck. 0 equals the
        /// default, so it is not sent and decodes as 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="fudai_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint fudai_id
        {
            get
            {
                return this._fudai_id;
            }
            set
            {
                this._fudai_id = value;
            }
        }
    }
}

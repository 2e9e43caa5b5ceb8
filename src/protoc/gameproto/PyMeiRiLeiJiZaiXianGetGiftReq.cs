/*
 * A request carrying one unsigned activity_id under tag 1.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyMeiRiLeiJiZaiXianGetGiftReq")]
    public class PyMeiRiLeiJiZaiXianGetGiftReq : ProtoBuf.IExtensible
    {
        private uint _activity_id;
        private ProtoBuf.IExtension extensionObject;

        public PyMeiRiLeiJiZaiXianGetGiftReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Uses the same tag number and type as activity_id in PyMeiRiLeiJiZaiXianGiftInfoAck. 0 is
        /// the default and is not sent, so it reads back as 0 when absent.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="activity_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint activity_id
        {
            get
            {
                return this._activity_id;
            }
            set
            {
                this._activity_id = value;
            }
        }
    }
}

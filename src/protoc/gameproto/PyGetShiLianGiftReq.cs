/*
 * A request carrying one unsigned id under tag 1, sent as a varint.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGetShiLianGiftReq")]
    public class PyGetShiLianGiftReq : ProtoBuf.IExtensible
    {
        private uint _id;
        private ProtoBuf.IExtension extensionObject;

        public PyGetShiLianGiftReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Uses the same tag number and type as id in ShiLianMsg. 0 is the default and is not sent,
        /// so it reads back as 0 when absent.
        /// </summary>
        [System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
    }
}

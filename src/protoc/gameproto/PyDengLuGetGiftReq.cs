/*
 * A request naming one activity_id, sent as an unsigned varint under tag 1.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyDengLuGetGiftReq")]
    public class PyDengLuGetGiftReq : ProtoBuf.IExtensible
    {
        private uint _activity_id;
        private ProtoBuf.IExtension extensionObject;

        public PyDengLuGetGiftReq()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Uses the same tag number and type as activity_id in Activity_Config. Id 0 equals the
        /// default, so a request for it sends no bytes and reads back as 0.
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

/*
 * One reward line of Activity_Config: a GIFT_TYPE, an id and a value, each an optional varint tag.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="Activity_Gift")]
    public class Activity_Gift : ProtoBuf.IExtensible
    {
        private uint _id;
        private GIFT_TYPE _type;
        private uint _val;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Setting e_exp here mirrors DefaultValue, so an unset type reads back as the same value
        /// and is skipped on write.
        /// </summary>
        public Activity_Gift()
        {
            this._type = protoc.gameproto.GIFT_TYPE.e_exp;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tags run type (1), id (2), val (3); the wire follows the tag numbers, not the order in
        /// which the private fields are declared.
        /// </summary>
        [System.ComponentModel.DefaultValue(GIFT_TYPE.e_exp), ProtoBuf.ProtoMember(1, IsRequired=false, Name="type", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public GIFT_TYPE type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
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

        /// <summary>
        /// val 200 is written as key 0x18 and then varint C8 01: the low seven bits 0x48 plus the
        /// continuation bit, then 200 &gt;&gt; 7 = 1.
        /// </summary>
        [System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(3, IsRequired=false, Name="val", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint val
        {
            get
            {
                return this._val;
            }
            set
            {
                this._val = value;
            }
        }
    }
}

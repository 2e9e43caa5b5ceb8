/*
 * A notification carrying four signed integers, cur_chongzhi, in_active, can_get and
 * remainder_time, as optional varint tags 1 to 4. The constructor sets none of them, so each
 * starts at 0. That matches its DefaultValue and keeps the field off the wire until it is given
 * another value.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyChongZhiActive20130126Ntf")]
    public class PyChongZhiActive20130126Ntf : ProtoBuf.IExtensible
    {
        private int _cur_chongzhi;
        private int _in_active;
        private int _can_get;
        private int _remainder_time;
        private ProtoBuf.IExtension extensionObject;

        public PyChongZhiActive20130126Ntf()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// cur_chongzhi 300 is written as key 0x08 and then varint AC 02: the low seven bits 0x2C
        /// with the continuation bit, then 300 &gt;&gt; 7 = 2.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="cur_chongzhi", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int cur_chongzhi
        {
            get
            {
                return this._cur_chongzhi;
            }
            set
            {
                this._cur_chongzhi = value;
            }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="in_active", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int in_active
        {
            get
            {
                return this._in_active;
            }
            set
            {
                this._in_active = value;
            }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="can_get", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int can_get
        {
            get
            {
                return this._can_get;
            }
            set
            {
                this._can_get = value;
            }
        }

        /// <summary>
        /// A negative remainder_time is legal for int but costs ten bytes as a TwosComplement
        /// varint.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="remainder_time", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int remainder_time
        {
            get
            {
                return this._remainder_time;
            }
            set
            {
                this._remainder_time = value;
            }
        }
    }
}

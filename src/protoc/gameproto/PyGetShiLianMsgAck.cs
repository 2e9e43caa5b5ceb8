/*
 * A reply that pairs four unsigned counters with a repeated list of ShiLianMsg entries. The
 * counters sit at tags 1 to 4 and the list at tag 5. On the wire the counters therefore come
 * first, in tag order, even though the list field is declared first. Each counter defaults to 0
 * and is skipped when it is 0.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGetShiLianMsgAck")]
    public class PyGetShiLianMsgAck : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created with the object, so it is never null, and decoding adds to it. Each
        /// ShiLianMsg is written as a nested message with key byte 0x2A.
        /// </summary>
        private readonly List<ShiLianMsg> _shilian_act = new List<ShiLianMsg>();
        private uint _cur_changshu;
        private uint _cur_liansheng_changshu;
        private uint _max_changshu;
        private uint _max_liansheng_changshu;
        private ProtoBuf.IExtension extensionObject;

        public PyGetShiLianMsgAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// cur_changshu 130 is written as 08 82 01: the low seven bits 0x02 plus the continuation
        /// bit, then 130 &gt;&gt; 7 = 1.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="cur_changshu", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint cur_changshu
        {
            get
            {
                return this._cur_changshu;
            }
            set
            {
                this._cur_changshu = value;
            }
        }

        [System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(2, IsRequired=false, Name="cur_liansheng_changshu", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint cur_liansheng_changshu
        {
            get
            {
                return this._cur_liansheng_changshu;
            }
            set
            {
                this._cur_liansheng_changshu = value;
            }
        }

        /// <summary>
        /// Tags 3 and 4 use key bytes 0x18 and 0x20. As uint varints, values above 2^28 - 1 take
        /// five bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="max_changshu", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint max_changshu
        {
            get
            {
                return this._max_changshu;
            }
            set
            {
                this._max_changshu = value;
            }
        }

        [System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(4, IsRequired=false, Name="max_liansheng_changshu", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint max_liansheng_changshu
        {
            get
            {
                return this._max_liansheng_changshu;
            }
            set
            {
                this._max_liansheng_changshu = value;
            }
        }

        [ProtoBuf.ProtoMember(5, DataFormat=ProtoBuf.DataFormat.Default, Name="shilian_act")]
        public List<ShiLianMsg> shilian_act
        {
            get
            {
                return this._shilian_act;
            }
        }
    }
}

/*
 * A reply holding a repeated list of unsigned fudai_ids, a bool canChouKa and an unsigned
 * fudai_left, at tags 1 to 3. The scalars start at false and 0, which match their defaults, so
 * they are sent only once changed.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGuoNianFuDaiGiftInfoAck")]
    public class PyGuoNianFuDaiGiftInfoAck : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Not marked as packed, so each id is written with its own key byte 0x08: ids 3 and 7 go
        /// out as 08 03 08 07. The readonly list is never null.
        /// </summary>
        private readonly List<uint> _fudai_ids = new List<uint>();
        private bool _canChouKa;
        private uint _fudai_left;
        private ProtoBuf.IExtension extensionObject;

        public PyGuoNianFuDaiGiftInfoAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoBuf.ProtoMember(1, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="fudai_ids")]
        public List<uint> fudai_ids
        {
            get
            {
                return this._fudai_ids;
            }
        }

        /// <summary>
        /// A bool is sent as a varint of 0 or 1 with key 0x10; false matches the default and is not
        /// sent.
        /// </summary>
        [System.ComponentModel.DefaultValue(false), ProtoBuf.ProtoMember(2, IsRequired=false, Name="canChouKa", DataFormat=ProtoBuf.DataFormat.Default)]
        public bool canChouKa
        {
            get
            {
                return this._canChouKa;
            }
            set
            {
                this._canChouKa = value;
            }
        }

        [System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(3, IsRequired=false, Name="fudai_left", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint fudai_left
        {
            get
            {
                return this._fudai_left;
            }
            set
            {
                this._fudai_left = value;
            }
        }
    }
}

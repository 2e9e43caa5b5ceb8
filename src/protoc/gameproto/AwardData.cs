/*
 * Holds one award entry as a protobuf-net contract: a 64-bit goodsid, plus card_id, sell_price and
 * currency_kind, each an unsigned varint under tags 1 to 4. Every field starts at zero, which
 * matches its DefaultValue. A zero value is therefore left off the wire and reads back as zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AwardData")]
    public partial class AwardData : IExtensible
    {
        public AwardData() { }

        /// <summary>
        /// goodsid is a ulong, so a value above 2^32 needs up to ten varint bytes. The other three
        /// fields are uint and take at most five.
        /// </summary>
        private ulong _goodsid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"goodsid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong goodsid
        {
            get { return _goodsid; }
            set { _goodsid = value; }
        }
        private uint _card_id = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"card_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }
        private uint _sell_price = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"sell_price", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint sell_price
        {
            get { return _sell_price; }
            set { _sell_price = value; }
        }
        private uint _currency_kind = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"currency_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint currency_kind
        {
            get { return _currency_kind; }
            set { _currency_kind = value; }
        }
        /// <summary>
        /// Keeps fields whose tags this contract does not declare, so they survive when a message
        /// is read and then written back.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

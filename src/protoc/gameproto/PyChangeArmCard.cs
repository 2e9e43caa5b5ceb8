/*
 * Pairs a cardid with a yaohun value as two optional unsigned varints at tags 1 and 2. It is the
 * element type of PyChangeArmInfoAck.cards.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyChangeArmCard")]
    public partial class PyChangeArmCard : IExtensible
    {
        public PyChangeArmCard() { }

        /// <summary>
        /// cardid is a uint here, while PyChangeArmCardReq.cardid is an int. Both use varint
        /// encoding, so values from 0 to int.MaxValue produce identical bytes in either message.
        /// </summary>
        private uint _cardid = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"cardid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint cardid
        {
            get { return _cardid; }
            set { _cardid = value; }
        }
        private uint _yaohun = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"yaohun", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint yaohun
        {
            get { return _yaohun; }
            set { _yaohun = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

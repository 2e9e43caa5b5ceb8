/*
 * Pairs a playername string (tag 1) with an int shangHaiZhi (tag 2) as one protobuf-net entry.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossBattlePlayerPaiMing")]
    public partial class BossBattlePlayerPaiMing : IExtensible
    {
        public BossBattlePlayerPaiMing() { }

        private string _playername = "";
        [ProtoMember(1, IsRequired = false, Name = @"playername", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playername
        {
            get { return _playername; }
            set { _playername = value; }
        }
        /// <summary>
        /// Zero is the default and is not sent. A negative shangHaiZhi is encoded as a ten-byte
        /// varint, because the format is TwosComplement rather than ZigZag.
        /// </summary>
        private int _shangHaiZhi = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"shangHaiZhi", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int shangHaiZhi
        {
            get { return _shangHaiZhi; }
            set { _shangHaiZhi = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net message combining a bool flag, a signed int and a repeated list of
 * BossBattlePlayerPaiMing entries as fields 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShangHaiPaiMingAck")]
    public partial class ShangHaiPaiMingAck : IExtensible
    {
        public ShangHaiPaiMingAck() { }

        private bool _isEmpty = default(bool);
        /// <summary>
        /// Tag 0x08; only true is written, as 08 01, and false is both the default and the value of
        /// a missing field. Nothing in this class ties it to whether palyers is empty.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"isEmpty", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isEmpty
        {
            get { return _isEmpty; }
            set { _isEmpty = value; }
        }
        private int _npcBingLiZhiZongHe = default(int);
        /// <summary>
        /// Tag 0x10; 0 is omitted, and negatives take ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"npcBingLiZhiZongHe", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int npcBingLiZhiZongHe
        {
            get { return _npcBingLiZhiZongHe; }
            set { _npcBingLiZhiZongHe = value; }
        }
        /// <summary>
        /// Getter-only and created with the object, so it is never null; each entry is its own
        /// length-delimited record under tag 0x1A, and reads append.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossBattlePlayerPaiMing> _palyers = new global::System.Collections.Generic.List<BossBattlePlayerPaiMing>();
        [ProtoMember(3, Name = @"palyers", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<BossBattlePlayerPaiMing> palyers
        {
            get { return _palyers; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

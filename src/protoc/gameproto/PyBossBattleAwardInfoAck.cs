/*
 * Reply message carrying a repeated list of unsigned integers under tag 1, with an extension store
 * for unknown tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyBossBattleAwardInfoAck")]
    public partial class PyBossBattleAwardInfoAck : IExtensible
    {
        public PyBossBattleAwardInfoAck() { }

        /// <summary>
        /// Without IsPacked each element gets its own key, so the list [1, 2] is written as 0x08
        /// 0x01 0x08 0x02; an empty list produces no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _gifts = new global::System.Collections.Generic.List<uint>();
        [ProtoMember(1, Name = @"gifts", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> gifts
        {
            get { return _gifts; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net contract holding a single optional int, level, at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetBossBattleAddCostBuffAck")]
    public partial class GetBossBattleAddCostBuffAck : IExtensible
    {
        public GetBossBattleAddCostBuffAck() { }

        private int _level = default(int);
        /// <summary>
        /// Written as a varint unless it is 0, the default; a negative level would take ten bytes
        /// because TwosComplement does not zigzag-encode.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

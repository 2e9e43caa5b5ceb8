/*
 * Protobuf-net contract with one optional signed 64-bit value, next_war, at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetCurBossBattleCDAck")]
    public partial class GetCurBossBattleCDAck : IExtensible
    {
        public GetCurBossBattleCDAck() { }

        private long _next_war = default(long);
        /// <summary>
        /// Varint-encoded and omitted when 0; any negative value takes ten bytes because
        /// TwosComplement does not zigzag-encode.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"next_war", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long next_war
        {
            get { return _next_war; }
            set { _next_war = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

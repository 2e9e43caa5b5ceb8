/*
 * Protobuf-net message returning an error_code and a 64-bit next_war as fields 1 and 2, both as
 * plain varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"RemoveCurBossBattleCDAck")]
    public partial class RemoveCurBossBattleCDAck : IExtensible
    {
        public RemoveCurBossBattleCDAck() { }

        private int _error_code = default(int);
        /// <summary>
        /// Tag 0x08; 0 equals the default and is omitted, so a reader cannot tell a 0 that was sent
        /// from a missing field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        private long _next_war = default(long);
        /// <summary>
        /// A long under tag 0x10; values from 0 to 127 take one byte after the tag, while any
        /// negative value takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"next_war", DataFormat = DataFormat.TwosComplement)]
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

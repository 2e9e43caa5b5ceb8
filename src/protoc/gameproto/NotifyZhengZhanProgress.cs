/*
 * Combines an unsigned exploit value with a repeated list of TeXiaoItem entries.
 * NotifyZhengZhanStatus carries the same two values, but as fields 2 and 4 instead of 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"NotifyZhengZhanProgress")]
    public partial class NotifyZhengZhanProgress : IExtensible
    {
        public NotifyZhengZhanProgress() { }

        private uint _exploit = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"exploit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint exploit
        {
            get { return _exploit; }
            set { _exploit = value; }
        }
        /// <summary>
        /// Readonly with no setter: to replace the contents, clear and refill the list. Decoding
        /// into an instance that already has items appends rather than overwrites.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TeXiaoItem> _item = new global::System.Collections.Generic.List<TeXiaoItem>();
        [ProtoMember(2, Name = @"item", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<TeXiaoItem> item
        {
            get { return _item; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

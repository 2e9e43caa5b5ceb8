/*
 * Wraps a repeated list of BuyCDItem as field 1; an empty list writes no bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateBuyCDQueue")]
    public partial class UpdateBuyCDQueue : IExtensible
    {
        public UpdateBuyCDQueue() { }

        /// <summary>
        /// Getter-only list: callers fill it with Add, and deserializing appends to whatever it
        /// already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuyCDItem> _cd = new global::System.Collections.Generic.List<BuyCDItem>();
        [ProtoMember(1, Name = @"cd", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<BuyCDItem> cd
        {
            get { return _cd; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

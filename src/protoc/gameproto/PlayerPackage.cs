/*
 * Carries two repeated lists of nested item messages for protobuf-net: CardItem entries under tag
 * 1 and NormalItem entries under tag 2. Fields with undeclared tags are kept in an extension
 * store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PlayerPackage")]
    public partial class PlayerPackage : IExtensible
    {
        public PlayerPackage() { }

        /// <summary>
        /// The list is readonly and created up front, so deserializing adds elements into it
        /// instead of replacing it. Merging into an instance that already holds items appends to
        /// them, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardItem> _CardItemPkg = new global::System.Collections.Generic.List<CardItem>();
        [ProtoMember(1, Name = @"CardItemPkg", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<CardItem> CardItemPkg
        {
            get { return _CardItemPkg; }
        }
        private readonly global::System.Collections.Generic.List<NormalItem> _NormalItemPkg = new global::System.Collections.Generic.List<NormalItem>();
        [ProtoMember(2, Name = @"NormalItemPkg", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<NormalItem> NormalItemPkg
        {
            get { return _NormalItemPkg; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Wraps a repeated list of MiCheData entries as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"LianMengMiCheNft")]
    public partial class LianMengMiCheNft : IExtensible
    {
        public LianMengMiCheNft() { }

        /// <summary>
        /// Readonly and created up front, so the getter never returns null and there is no setter.
        /// Decoding appends each element, so merging into a used instance adds to the existing
        /// entries. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MiCheData> _miche = new global::System.Collections.Generic.List<MiCheData>();
        [ProtoMember(1, Name = @"miche", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<MiCheData> miche
        {
            get { return _miche; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

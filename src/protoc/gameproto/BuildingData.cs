/*
 * Collects a repeated list of CBuildingPro entries under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BuildingData")]
    public partial class BuildingData : IExtensible
    {
        public BuildingData() { }

        /// <summary>
        /// Readonly and get-only, so decoding appends into the existing list. An empty list writes
        /// no bytes and decodes as an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CBuildingPro> _bds = new global::System.Collections.Generic.List<CBuildingPro>();
        [ProtoMember(1, Name = @"bds", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<CBuildingPro> bds
        {
            get { return _bds; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

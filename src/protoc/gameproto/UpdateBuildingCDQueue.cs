/*
 * Wraps a repeated list of BuildingCDItem as field 1; an empty list writes no bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateBuildingCDQueue")]
    public partial class UpdateBuildingCDQueue : IExtensible
    {
        public UpdateBuildingCDQueue() { }

        /// <summary>
        /// The list has no setter: callers add items to it, and a read appends incoming items to
        /// any already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuildingCDItem> _cd = new global::System.Collections.Generic.List<BuildingCDItem>();
        [ProtoMember(1, Name = @"cd", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<BuildingCDItem> cd
        {
            get { return _cd; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

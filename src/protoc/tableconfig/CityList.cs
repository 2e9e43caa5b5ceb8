/*
 * Carries a list of CityRecord messages as repeated protobuf field 1, so protobuf-net reads or
 * writes them all as one message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"CityList")]
    public partial class CityList : IExtensible
    {
        public CityList() { }

        /// <summary>
        /// This list is readonly and never null; protobuf-net fills it through the getter,
        /// appending each decoded record, and an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CityRecord> _record = new global::System.Collections.Generic.List<CityRecord>();
        [ProtoMember(1, Name = @"record", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<CityRecord> record
        {
            get { return _record; }
        }
        /// <summary>
        /// Unknown fields read from the wire are kept here, so they are written back when the list
        /// is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

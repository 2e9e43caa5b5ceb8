/*
 * Holds a table of CardQualityIDNameRecord rows under repeated protobuf-net tag 1, with one
 * length-prefixed submessage per row in list order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"CardQualityIDNameList")]
    public partial class CardQualityIDNameList : IExtensible
    {
        public CardQualityIDNameList() { }

        /// <summary>
        /// Created once and read-only, so it is never null; reading a message appends each received
        /// row, and an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardQualityIDNameRecord> _record = new global::System.Collections.Generic.List<CardQualityIDNameRecord>();
        [ProtoMember(1, Name = @"record", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<CardQualityIDNameRecord> record
        {
            get { return _record; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

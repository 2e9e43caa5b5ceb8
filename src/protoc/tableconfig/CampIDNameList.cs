/*
 * Holds a table of CampIDNameRecord rows as repeated protobuf-net tag 1, and writes each row as
 * its own length-prefixed submessage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"CampIDNameList")]
    public partial class CampIDNameList : IExtensible
    {
        public CampIDNameList() { }

        /// <summary>
        /// The list is read-only and never null; reading appends rows in wire order, and rows with
        /// duplicate ids are kept as separate rows.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CampIDNameRecord> _record = new global::System.Collections.Generic.List<CampIDNameRecord>();
        [ProtoMember(1, Name = @"record", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<CampIDNameRecord> record
        {
            get { return _record; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

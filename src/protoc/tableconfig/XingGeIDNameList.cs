/*
 * Carries a list of XingGeIDNameRecord messages as repeated protobuf field 1, for protobuf-net to
 * read or write in one message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"XingGeIDNameList")]
    public partial class XingGeIDNameList : IExtensible
    {
        public XingGeIDNameList() { }

        /// <summary>
        /// Only a getter is exposed, so protobuf-net decodes into this same list; decoding into an
        /// existing instance adds to any records already in it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<XingGeIDNameRecord> _record = new global::System.Collections.Generic.List<XingGeIDNameRecord>();
        [ProtoMember(1, Name = @"record", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<XingGeIDNameRecord> record
        {
            get { return _record; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries a list of ZhiYeIDNameRecord messages as repeated protobuf field 1; records keep the
 * order in which they appear on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"ZhiYeIDNameList")]
    public partial class ZhiYeIDNameList : IExtensible
    {
        public ZhiYeIDNameList() { }

        /// <summary>
        /// This list is never null and never replaced; an empty list writes no field 1 at all, and
        /// a message with no records decodes to an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ZhiYeIDNameRecord> _record = new global::System.Collections.Generic.List<ZhiYeIDNameRecord>();
        [ProtoMember(1, Name = @"record", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<ZhiYeIDNameRecord> record
        {
            get { return _record; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

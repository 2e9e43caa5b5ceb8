/*
 * Carries a list of NormalItemRecord messages as repeated protobuf field 1, with each record
 * written as its own length-prefixed submessage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.tableconfig
{
    [Serializable, ProtoContract(Name = @"NormalItemList")]
    public partial class NormalItemList : IExtensible
    {
        public NormalItemList() { }

        private readonly global::System.Collections.Generic.List<NormalItemRecord> _record = new global::System.Collections.Generic.List<NormalItemRecord>();
        [ProtoMember(1, Name = @"record", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<NormalItemRecord> record
        {
            get { return _record; }
        }
        /// <summary>
        /// Extensible.GetExtensionObject creates this only when createIfMissing is true; it keeps
        /// fields with unknown numbers so they are written back unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

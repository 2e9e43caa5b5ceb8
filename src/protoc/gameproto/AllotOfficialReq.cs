/*
 * Request that batches any number of AllotOfficial entries into one repeated field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AllotOfficialReq")]
    public partial class AllotOfficialReq : IExtensible
    {
        public AllotOfficialReq() { }

        /// <summary>
        /// Readonly and getter-only: callers fill this list, and protobuf-net appends decoded
        /// entries to it. Each entry goes out as its own length-prefixed field 1, so an empty list
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AllotOfficial> _official = new global::System.Collections.Generic.List<AllotOfficial>();
        [ProtoMember(1, Name = @"official", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<AllotOfficial> official
        {
            get { return _official; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Sends a list of unsigned ids, id_s, as repeated protobuf-net tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"XingShouYingDaoFinishNtf")]
    public partial class XingShouYingDaoFinishNtf : IExtensible
    {
        public XingShouYingDaoFinishNtf() { }

        /// <summary>
        /// The list is not marked packed, so each element gets its own key: ids 1, 2 and 3 take six
        /// bytes. It is read-only and never null, and reading appends to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _id_s = new global::System.Collections.Generic.List<uint>();
        [ProtoMember(1, Name = @"id_s", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> id_s
        {
            get { return _id_s; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

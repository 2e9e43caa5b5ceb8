/*
 * Reply message holding a list of PyGoodActiveInfo entries under tag 1, written as nested
 * length-delimited messages.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyGetGoodActivePanelAck")]
    public partial class PyGetGoodActivePanelAck : IExtensible
    {
        public PyGetGoodActivePanelAck() { }

        /// <summary>
        /// The list is readonly and pre-created, so it is never null; deserializing into an
        /// existing instance appends entries instead of clearing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PyGoodActiveInfo> _actives = new global::System.Collections.Generic.List<PyGoodActiveInfo>();
        [ProtoMember(1, Name = @"actives", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<PyGoodActiveInfo> actives
        {
            get { return _actives; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Wraps one optional EveryStep sub-message as field 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReadOneStepAck")]
    public partial class ReadOneStepAck : IExtensible
    {
        public ReadOneStepAck() { }

        private EveryStep _step = null;
        /// <summary>
        /// Encoded length-delimited under tag 0x0A; a null step is left out on write, and a message
        /// without field 1 deserializes with step still null, so readers must check it before use.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"step", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public EveryStep step
        {
            get { return _step; }
            set { _step = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

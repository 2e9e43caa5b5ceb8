/*
 * Protobuf-net contract returning a repeated list of ArmInPaiHangBang messages at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetPaiHangBangArmAck")]
    public partial class GetPaiHangBangArmAck : IExtensible
    {
        public GetPaiHangBangArmAck() { }

        /// <summary>
        /// The list exists from construction and has no setter; each field-1 entry read from the
        /// wire is appended, so an empty or missing field leaves an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmInPaiHangBang> _arms = new global::System.Collections.Generic.List<ArmInPaiHangBang>();
        [ProtoMember(1, Name = @"arms", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmInPaiHangBang> arms
        {
            get { return _arms; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

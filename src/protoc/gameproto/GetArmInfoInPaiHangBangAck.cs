/*
 * Protobuf-net contract that wraps one optional ArmRecord message at field 1, written as a nested
 * length-prefixed message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetArmInfoInPaiHangBangAck")]
    public partial class GetArmInfoInPaiHangBangAck : IExtensible
    {
        public GetArmInfoInPaiHangBangAck() { }

        /// <summary>
        /// Stays null when field 1 is absent from the input, and a null value is not written, so
        /// callers must check for null.
        /// </summary>
        private ArmRecord _arminfo = null;
        [ProtoMember(1, IsRequired = false, Name = @"arminfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ArmRecord arminfo
        {
            get { return _arminfo; }
            set { _arminfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net contract carrying one unsigned 64-bit armid at field 1, encoded as a varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetArmInfoInPaiHangBangReq")]
    public partial class GetArmInfoInPaiHangBangReq : IExtensible
    {
        public GetArmInfoInPaiHangBangReq() { }

        private ulong _armid = default(ulong);
        /// <summary>
        /// A value of 0 equals the default and is not written, so a receiver cannot tell 0 from an
        /// absent field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"armid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong armid
        {
            get { return _armid; }
            set { _armid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Request naming one arm by its 64-bit arm_id, field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ArmShengXingReq")]
    public partial class ArmShengXingReq : IExtensible
    {
        public ArmShengXingReq() { }

        /// <summary>
        /// An arm_id of 0 equals the default, so it is not written and the message encodes empty.
        /// </summary>
        private ulong _arm_id = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong arm_id
        {
            get { return _arm_id; }
            set { _arm_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries a request with a 64-bit arm_id and a signed position, in fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"TreatArmReq")]
    public partial class TreatArmReq : IExtensible
    {
        public TreatArmReq() { }

        /// <summary>
        /// Omitted on write when 0, like every scalar in this message.
        /// </summary>
        private ulong _arm_id = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong arm_id
        {
            get { return _arm_id; }
            set { _arm_id = value; }
        }
        /// <summary>
        /// A position of 0 is not written. A negative position is sign-extended to ten bytes on the
        /// wire, because this int uses TwosComplement rather than ZigZag.
        /// </summary>
        private int _position = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"position", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

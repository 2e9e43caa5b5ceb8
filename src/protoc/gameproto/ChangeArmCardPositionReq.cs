/*
 * Defines a request carrying two unsigned 64-bit ids under tags 1 and 2, both optional and
 * varint-encoded.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChangeArmCardPositionReq")]
    public partial class ChangeArmCardPositionReq : IExtensible
    {
        public ChangeArmCardPositionReq() { }

        /// <summary>
        /// An id of 0 equals the default and is not sent, so on the receiving side 0 cannot be told
        /// apart from an absent field.
        /// </summary>
        private ulong _begin_armid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"begin_armid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong begin_armid
        {
            get { return _begin_armid; }
            set { _begin_armid = value; }
        }
        /// <summary>
        /// Tag 2; values up to 127 fit in one varint byte, e.g. 100 is written as bytes 10 64.
        /// </summary>
        private ulong _change_armid = default(ulong);
        [ProtoMember(2, IsRequired = false, Name = @"change_armid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong change_armid
        {
            get { return _change_armid; }
            set { _change_armid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

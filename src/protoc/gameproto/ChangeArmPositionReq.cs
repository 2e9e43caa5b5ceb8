/*
 * Defines a request with two unsigned 64-bit ids under tags 1 and 2, matching
 * ChangeArmCardPositionReq field for field yet registered under its own contract name.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChangeArmPositionReq")]
    public partial class ChangeArmPositionReq : IExtensible
    {
        public ChangeArmPositionReq() { }

        /// <summary>
        /// Tag 1, varint; 0 is the default and is omitted, so a message with both ids at 0 and no
        /// extension data serializes to no bytes.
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
        /// Any ulong value fits, since the varint form of a 64-bit unsigned value takes at most ten
        /// bytes.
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

/*
 * Carries a request with a single 64-bit askid in field 1, matching the askid field of
 * ShowOneAskLianMengAck.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowOneAskLianMengReq")]
    public partial class ShowOneAskLianMengReq : IExtensible
    {
        public ShowOneAskLianMengReq() { }

        /// <summary>
        /// An askid of 0 is the default and is left out on write, so it reads back the same as a
        /// missing id.
        /// </summary>
        private ulong _askid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"askid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong askid
        {
            get { return _askid; }
            set { _askid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

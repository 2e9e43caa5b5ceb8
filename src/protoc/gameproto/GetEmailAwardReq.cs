/*
 * Protobuf-net contract carrying a single unsigned 64-bit id at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetEmailAwardReq")]
    public partial class GetEmailAwardReq : IExtensible
    {
        public GetEmailAwardReq() { }

        private ulong _id = default(ulong);
        /// <summary>
        /// Varint-encoded; an id of 0 is not written, so a receiver sees the same thing as an unset
        /// id.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries one unsigned city_id as field 1. An id of 0 is the default and is omitted, so a message
 * for city 0 cannot be told apart from an empty one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"NotifyAgreementCity")]
    public partial class NotifyAgreementCity : IExtensible
    {
        public NotifyAgreementCity() { }

        private uint _city_id = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

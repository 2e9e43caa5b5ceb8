/*
 * Replies with one int error under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BuyBuffAck")]
    public partial class BuyBuffAck : IExtensible
    {
        public BuyBuffAck() { }

        /// <summary>
        /// An error of 0 equals the default and is not written, so an empty reply body decodes to
        /// error 0.
        /// </summary>
        private int _error = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error
        {
            get { return _error; }
            set { _error = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

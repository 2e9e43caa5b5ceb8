/*
 * Defines a reply holding one int error code under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ZhenShouAck")]
    public partial class ZhenShouAck : IExtensible
    {
        public ZhenShouAck() { }

        /// <summary>
        /// Zero equals the default and is not written, so a zero code and an absent field read back
        /// the same; a code of 6 becomes bytes 08 06.
        /// </summary>
        private int _error_no = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"error_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

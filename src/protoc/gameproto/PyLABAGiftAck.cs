/*
 * Reply message with an errorCode at tag 1 and an int whickgift at tag 2, both optional signed
 * varints, plus an extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyLABAGiftAck")]
    public partial class PyLABAGiftAck : IExtensible
    {
        public PyLABAGiftAck() { }

        private int _errorCode = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        /// <summary>
        /// whickgift 0 matches the default and is not sent, so a receiver sees 0 both when 0 was
        /// set and when the field was missing; a value of 3 is written as 0x10 0x03.
        /// </summary>
        private int _whickgift = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"whickgift", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int whickgift
        {
            get { return _whickgift; }
            set { _whickgift = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

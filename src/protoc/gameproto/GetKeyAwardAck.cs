/*
 * Defines a reply holding one int error code under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetKeyAwardAck")]
    public partial class GetKeyAwardAck : IExtensible
    {
        public GetKeyAwardAck() { }

        /// <summary>
        /// Zero is the default and is not sent; a reply with code 0 and no extension data
        /// serializes to zero bytes, and a code of 2 becomes 08 02.
        /// </summary>
        private int _err_no = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

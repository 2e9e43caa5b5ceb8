/*
 * Defines a reply holding one int error code under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetShiLianAwardAck")]
    public partial class GetShiLianAwardAck : IExtensible
    {
        public GetShiLianAwardAck() { }

        /// <summary>
        /// Zero equals the default and is not written, so a zero code and an absent field read back
        /// the same; a code of 3 becomes bytes 08 03.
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

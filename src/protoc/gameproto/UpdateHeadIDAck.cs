/*
 * Carries a reply with a signed error_code and the unsigned headid, in fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateHeadIDAck")]
    public partial class UpdateHeadIDAck : IExtensible
    {
        public UpdateHeadIDAck() { }

        /// <summary>
        /// 0 is the default and is not written; a negative code takes ten bytes as a sign-extended
        /// varint.
        /// </summary>
        private int _error_code = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_code
        {
            get { return _error_code; }
            set { _error_code = value; }
        }
        /// <summary>
        /// Set independently of error_code and omitted when 0, so a reply that carries only an
        /// error code leaves headid at 0 on read.
        /// </summary>
        private uint _headid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"headid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint headid
        {
            get { return _headid; }
            set { _headid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

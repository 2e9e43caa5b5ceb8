/*
 * Message pairing an unsigned action code (field 1) with a signed err_no (field 2).
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AlterLianMengAskCoditionAck")]
    public partial class AlterLianMengAskCoditionAck : IExtensible
    {
        public AlterLianMengAskCoditionAck() { }

        /// <summary>
        /// Same field number and type as action in AlterLianMengAskCoditionReq. An action of 0 is
        /// omitted and reads back as 0.
        /// </summary>
        private uint _action = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"action", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint action
        {
            get { return _action; }
            set { _action = value; }
        }
        /// <summary>
        /// Signed varint; a negative value costs ten bytes, and 0 is omitted.
        /// </summary>
        private int _err_no = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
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

/*
 * Reply with one signed err_no in field 1, skipped when 0, so an empty message reads back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"DareAck")]
    public partial class DareAck : IExtensible
    {
        public DareAck() { }

        private int _err_no = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        /// <summary>
        /// Created on the first call with createIfMissing true; until then it can stay null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

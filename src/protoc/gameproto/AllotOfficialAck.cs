/*
 * Reply holding a single signed error number, field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AllotOfficialAck")]
    public partial class AllotOfficialAck : IExtensible
    {
        public AllotOfficialAck() { }

        /// <summary>
        /// Negative codes take ten bytes on the wire; 0 is not written.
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

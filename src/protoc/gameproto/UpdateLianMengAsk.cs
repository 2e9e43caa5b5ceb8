/*
 * Wraps one optional AskLianMengData as field 1, the same type held in the askdata list of
 * ShowDongTaiAck.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateLianMengAsk")]
    public partial class UpdateLianMengAsk : IExtensible
    {
        public UpdateLianMengAsk() { }

        /// <summary>
        /// Null by default and written only when set; a missing field 1 reads back as null, so
        /// check before use.
        /// </summary>
        private AskLianMengData _ask = null;
        [ProtoMember(1, IsRequired = false, Name = @"ask", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AskLianMengData ask
        {
            get { return _ask; }
            set { _ask = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

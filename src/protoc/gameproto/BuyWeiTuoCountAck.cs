/*
 * Replies with one int errorCode under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BuyWeiTuoCountAck")]
    public partial class BuyWeiTuoCountAck : IExtensible
    {
        public BuyWeiTuoCountAck() { }

        /// <summary>
        /// Zero equals DefaultValue and is omitted, so a reply with an empty body decodes as
        /// errorCode 0. Negative codes take ten bytes.
        /// </summary>
        private int _errorCode = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

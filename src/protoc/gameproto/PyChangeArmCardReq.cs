/*
 * Request message with one optional signed cardid at tag 1, plus an extension store for undeclared
 * tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyChangeArmCardReq")]
    public partial class PyChangeArmCardReq : IExtensible
    {
        public PyChangeArmCardReq() { }

        /// <summary>
        /// A cardid of 0 equals the default and is not sent, so the receiver cannot tell it from an
        /// absent field; negative ids take ten varint bytes.
        /// </summary>
        private int _cardid = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"cardid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cardid
        {
            get { return _cardid; }
            set { _cardid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Request carrying one flag, ignore_blz, as field 1. False equals the declared default and is
 * omitted when serialized, so only a true value puts any bytes in the message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CheckWarBinglizhiReq")]
    public partial class CheckWarBinglizhiReq : IExtensible
    {
        public CheckWarBinglizhiReq() { }

        private bool _ignore_blz = default(bool);
        [ProtoMember(1, IsRequired = false, Name = @"ignore_blz", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool ignore_blz
        {
            get { return _ignore_blz; }
            set { _ignore_blz = value; }
        }
        /// <summary>
        /// GetExtensionObject creates this lazily, and only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

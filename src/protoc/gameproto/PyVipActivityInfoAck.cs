/*
 * Reply message with one optional signed vipgift at tag 1. A value of 0 equals the default and is
 * not written, so an empty message decodes to vipgift 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyVipActivityInfoAck")]
    public partial class PyVipActivityInfoAck : IExtensible
    {
        public PyVipActivityInfoAck() { }

        private int _vipgift = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"vipgift", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipgift
        {
            get { return _vipgift; }
            set { _vipgift = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

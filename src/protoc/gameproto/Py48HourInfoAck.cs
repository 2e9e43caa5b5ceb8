/*
 * Reply message with a single optional double, leftTime, at tag 1. A value of exactly 0.0 equals
 * the default and is left off the wire, so an empty message decodes to leftTime 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"Py48HourInfoAck")]
    public partial class Py48HourInfoAck : IExtensible
    {
        public Py48HourInfoAck() { }

        private double _leftTime = default(double);
        [ProtoMember(1, IsRequired = false, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

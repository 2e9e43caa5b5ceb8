/*
 * Reply message holding an errorCode at tag 1 and a leftTime double at tag 2. Both are optional
 * and are omitted from the wire when zero, and an extension store keeps any undeclared tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"Py48HourGiftAck")]
    public partial class Py48HourGiftAck : IExtensible
    {
        public Py48HourGiftAck() { }

        /// <summary>
        /// errorCode is a signed varint: zero, its default, is not written, and a reader sees zero
        /// when the field is absent; a negative code costs ten bytes.
        /// </summary>
        private int _errorCode = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        private double _leftTime = default(double);
        [ProtoMember(2, IsRequired = false, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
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

/*
 * Reply message carrying four optional signed counters at tags 1 to 4: choujiangCountLeft,
 * continualDay, errorCode and getGoldCountLeft. Each backing field starts at 0, matching its
 * DefaultValue, so zero values are left off the wire. A message with only errorCode set decodes
 * with the three other fields at 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PyLABAInfoAck")]
    public partial class PyLABAInfoAck : IExtensible
    {
        public PyLABAInfoAck() { }

        /// <summary>
        /// A count of 2 is written as key 0x08 followed by 0x02. A negative count takes ten bytes,
        /// because int uses plain varint here rather than zigzag encoding.
        /// </summary>
        private int _choujiangCountLeft = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"choujiangCountLeft", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int choujiangCountLeft
        {
            get { return _choujiangCountLeft; }
            set { _choujiangCountLeft = value; }
        }
        private int _continualDay = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"continualDay", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int continualDay
        {
            get { return _continualDay; }
            set { _continualDay = value; }
        }
        /// <summary>
        /// errorCode is tag 3 here, not tag 1 as in the other Ack messages, so code that reads it
        /// by tag number must use 3.
        /// </summary>
        private int _errorCode = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        private int _getGoldCountLeft = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"getGoldCountLeft", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int getGoldCountLeft
        {
            get { return _getGoldCountLeft; }
            set { _getGoldCountLeft = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

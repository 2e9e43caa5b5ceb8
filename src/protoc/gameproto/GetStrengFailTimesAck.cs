/*
 * Protobuf-net contract with three optional values: uint fail_times at field 1, a float rate at
 * field 2 and uint sum_times at field 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetStrengFailTimesAck")]
    public partial class GetStrengFailTimesAck : IExtensible
    {
        public GetStrengFailTimesAck() { }

        private uint _fail_times = default(uint);
        /// <summary>
        /// fail_times and sum_times are sent as varints and left out when 0; the code does not tie
        /// them to rate or to each other.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"fail_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint fail_times
        {
            get { return _fail_times; }
            set { _fail_times = value; }
        }
        private float _rate = default(float);
        /// <summary>
        /// FixedSize writes the float as four raw bytes after tag byte 0x15, not as a varint; 0.0
        /// matches the default and is omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"rate", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        private uint _sum_times = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"sum_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint sum_times
        {
            get { return _sum_times; }
            set { _sum_times = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

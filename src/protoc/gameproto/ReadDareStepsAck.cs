/*
 * Reply message holding a signed city_id at tag 1 and a list of EveryStep nested messages at tag
 * 2, plus an extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ReadDareStepsAck")]
    public partial class ReadDareStepsAck : IExtensible
    {
        public ReadDareStepsAck() { }

        /// <summary>
        /// city_id is an int here, while ReadCurrentOpenCityAck.city_id holds uints; ids from 0 to
        /// int.MaxValue encode to the same varint bytes in both. Zero is the default and is not
        /// sent.
        /// </summary>
        private int _city_id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }
        /// <summary>
        /// The list is readonly and pre-created, so deserialization appends steps in wire order and
        /// never leaves it null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EveryStep> _steps = new global::System.Collections.Generic.List<EveryStep>();
        [ProtoMember(2, Name = @"steps", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<EveryStep> steps
        {
            get { return _steps; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

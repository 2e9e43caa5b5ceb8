/*
 * Request with a city_id, a count, a start flag and a step_id in fields 1 to 4. Every field is
 * optional with a default of 0 or false, and those defaults are not written. A request with start
 * left false and every number at 0 is therefore an empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CleanOutReq")]
    public partial class CleanOutReq : IExtensible
    {
        public CleanOutReq() { }

        private int _city_id = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }
        private int _count = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// The bool goes on the wire as a one-byte varint, and only when true.
        /// </summary>
        private bool _start = default(bool);
        [ProtoMember(3, IsRequired = false, Name = @"start", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool start
        {
            get { return _start; }
            set { _start = value; }
        }
        /// <summary>
        /// Tag 4 here, not 2 as in CleanOutAck and DareReq, even though the name matches.
        /// </summary>
        private int _step_id = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"step_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int step_id
        {
            get { return _step_id; }
            set { _step_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Per-step record with a signed score, a step_id, today's dare count and today's maximum count in
 * fields 1 to 4. All four are signed TwosComplement varints omitted when 0, so a record left at
 * its defaults serializes to nothing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"EveryStep")]
    public partial class EveryStep : IExtensible
    {
        public EveryStep() { }

        private int _score = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// step_id is tag 2 here, matching DareReq and CleanOutAck.
        /// </summary>
        private int _step_id = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"step_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int step_id
        {
            get { return _step_id; }
            set { _step_id = value; }
        }
        /// <summary>
        /// Nothing in this class keeps today_dare_count at or below today_max_count. For example,
        /// values of 5 and 3 serialize exactly as given.
        /// </summary>
        private int _today_dare_count = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"today_dare_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int today_dare_count
        {
            get { return _today_dare_count; }
            set { _today_dare_count = value; }
        }
        /// <summary>
        /// A missing field 4 reads back as 0, the same as an explicit 0.
        /// </summary>
        private int _today_max_count = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"today_max_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int today_max_count
        {
            get { return _today_max_count; }
            set { _today_max_count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries a pair of signed counters, cur_cout and max_cout, in fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateExerciseCount")]
    public partial class UpdateExerciseCount : IExtensible
    {
        public UpdateExerciseCount() { }

        /// <summary>
        /// Omitted on write when 0, so a zero count and a missing field read back alike.
        /// </summary>
        private int _cur_cout = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"cur_cout", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_cout
        {
            get { return _cur_cout; }
            set { _cur_cout = value; }
        }
        /// <summary>
        /// Nothing here keeps cur_cout at or below max_cout. For example, cur_cout 3 with max_cout
        /// 5 writes both fields, while 0 with 5 writes only field 2.
        /// </summary>
        private int _max_cout = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"max_cout", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int max_cout
        {
            get { return _max_cout; }
            set { _max_cout = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

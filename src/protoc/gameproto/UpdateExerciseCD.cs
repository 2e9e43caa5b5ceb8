/*
 * Carries a single signed 64-bit stop_cd_time in field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateExerciseCD")]
    public partial class UpdateExerciseCD : IExtensible
    {
        public UpdateExerciseCD() { }

        /// <summary>
        /// 0 is the default and is not sent. Because this long uses TwosComplement, negative values
        /// take ten bytes on the wire, and 1 to 127 take one.
        /// </summary>
        private long _stop_cd_time = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"stop_cd_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long stop_cd_time
        {
            get { return _stop_cd_time; }
            set { _stop_cd_time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines a message carrying one unsigned 64-bit id under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetWatchExerciseWarLog")]
    public partial class GetWatchExerciseWarLog : IExtensible
    {
        public GetWatchExerciseWarLog() { }

        /// <summary>
        /// 0 is the default and is not sent, so it reads back the same as an absent id; an id of
        /// 300 is written as 08 AC 02.
        /// </summary>
        private ulong _id = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

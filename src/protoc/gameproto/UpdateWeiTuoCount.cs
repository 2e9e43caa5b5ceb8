/*
 * Reports two signed counts, curCount under tag 1 and total under tag 2, as a protobuf-net
 * message; nothing here ties curCount to total, so any pair can be sent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateWeiTuoCount")]
    public partial class UpdateWeiTuoCount : IExtensible
    {
        public UpdateWeiTuoCount() { }

        /// <summary>
        /// This is a signed varint: a negative count such as -1 is written as ten bytes, while 0 is
        /// not written at all.
        /// </summary>
        private int _curCount = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"curCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curCount
        {
            get { return _curCount; }
            set { _curCount = value; }
        }
        private int _total = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"total", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int total
        {
            get { return _total; }
            set { _total = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Protobuf-net contract pairing an optional int err_no at field 1 with an optional unsigned 64-bit
 * friend_id at field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetFriendFoodAck")]
    public partial class GetFriendFoodAck : IExtensible
    {
        public GetFriendFoodAck() { }

        private int _err_no = default(int);
        /// <summary>
        /// Both fields are varints skipped when 0, so a zero err_no with a zero friend_id
        /// serializes to an empty body.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        private ulong _friend_id = default(ulong);
        /// <summary>
        /// Unsigned varint: large ids up to ulong.MaxValue take at most ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"friend_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong friend_id
        {
            get { return _friend_id; }
            set { _friend_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

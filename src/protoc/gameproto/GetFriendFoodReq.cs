/*
 * Protobuf-net contract sending one unsigned 64-bit friend_id at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetFriendFoodReq")]
    public partial class GetFriendFoodReq : IExtensible
    {
        /// <summary>
        /// Protobuf-net needs this parameterless constructor to create instances while reading.
        /// </summary>
        public GetFriendFoodReq() { }

        private ulong _friend_id = default(ulong);
        /// <summary>
        /// Omitted from the output when 0, its default; otherwise written as a varint after the tag
        /// byte 0x08.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"friend_id", DataFormat = DataFormat.TwosComplement)]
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

/*
 * Protobuf-net message of six optional fields, numbered 1 to 6 in declaration order: unsigned ints
 * sent as plain varints and two strings sent length-delimited. Each field is skipped on write when
 * it equals its DefaultValue. Each also starts at that value, so fields absent from the input keep
 * it after a read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"SendGoodsToFriendReq")]
    public partial class SendGoodsToFriendReq : IExtensible
    {
        public SendGoodsToFriendReq() { }

        private uint _id = default(uint);
        /// <summary>
        /// Tag 0x08; for example, an id of 7 encodes as 08 07.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _kind = default(uint);
        /// <summary>
        /// Tag 0x10, with the same varint rules as id.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        private string _label_name = "";
        /// <summary>
        /// Length-delimited UTF-8 under tag 0x1A: the tag, a varint byte count, then the bytes, so
        /// a three-character ASCII label takes 1+1+3 = 5 bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"label_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string label_name
        {
            get { return _label_name; }
            set { _label_name = value; }
        }
        private uint _number = default(uint);
        /// <summary>
        /// Tag 0x20; a number of 0 is not written.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"number", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint number
        {
            get { return _number; }
            set { _number = value; }
        }
        private string _player_name = "";
        /// <summary>
        /// Tag 0x2A, encoded the same way as label_name.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"player_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string player_name
        {
            get { return _player_name; }
            set { _player_name = value; }
        }
        private uint _shop_id = default(uint);
        /// <summary>
        /// Tag 0x30; for example, a shop_id of 300 encodes as 30 AC 02.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"shop_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint shop_id
        {
            get { return _shop_id; }
            set { _shop_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

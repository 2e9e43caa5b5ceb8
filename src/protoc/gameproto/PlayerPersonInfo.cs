/*
 * Describes one player's profile as a protobuf-net contract with nine optional fields numbered 1
 * to 9: seven unsigned varints, two strings and a 64-bit player id. Every backing field starts at
 * the value its DefaultValue attribute names, so zero and empty-string values are not written and
 * read back the same when absent. Unknown tags are held in an extension object and written out
 * again on serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PlayerPersonInfo")]
    public partial class PlayerPersonInfo : IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this constructor before filling fields from the
        /// stream.
        /// </summary>
        public PlayerPersonInfo() { }

        /// <summary>
        /// Tag 1 holds a uint in varint encoding; 300 is written as key 0x08, then the bytes 0xAC
        /// 0x02.
        /// </summary>
        private uint _chenjiudian = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"chenjiudian", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint chenjiudian
        {
            get { return _chenjiudian; }
            set { _chenjiudian = value; }
        }
        private uint _exp = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private uint _head_pic_id = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"head_pic_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint head_pic_id
        {
            get { return _head_pic_id; }
            set { _head_pic_id = value; }
        }
        /// <summary>
        /// lianmengname and name both start as the empty string, so they are never null after
        /// construction, and an empty value is omitted from the output.
        /// </summary>
        private string _lianmengname = "";
        [ProtoMember(4, IsRequired = false, Name = @"lianmengname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string lianmengname
        {
            get { return _lianmengname; }
            set { _lianmengname = value; }
        }
        private string _name = "";
        [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// The 64-bit varint allows the full ulong range; a value of 0 equals the default and is
        /// not sent.
        /// </summary>
        private ulong _playerid = default(ulong);
        [ProtoMember(6, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        private uint _shilianrank = default(uint);
        [ProtoMember(7, IsRequired = false, Name = @"shilianrank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint shilianrank
        {
            get { return _shilianrank; }
            set { _shilianrank = value; }
        }
        private uint _titleid = default(uint);
        [ProtoMember(8, IsRequired = false, Name = @"titleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint titleid
        {
            get { return _titleid; }
            set { _titleid = value; }
        }
        /// <summary>
        /// viplevel is at tag 9 here but at tag 8 in PlayerMessage, so the same kind of value has
        /// different wire positions in the two messages.
        /// </summary>
        private uint _viplevel = default(uint);
        [ProtoMember(9, IsRequired = false, Name = @"viplevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        /// <summary>
        /// Created only when protobuf-net requests it with createIfMissing true; it holds
        /// undeclared fields so they survive a read-then-write round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

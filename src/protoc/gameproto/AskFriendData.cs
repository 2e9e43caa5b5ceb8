/*
 * Entry with a 64-bit askplayerid, a playername string and an unsigned titileid. Numbers are
 * varints, and the name is length-prefixed UTF-8.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AskFriendData")]
    public partial class AskFriendData : IExtensible
    {
        public AskFriendData() { }

        /// <summary>
        /// Field 1, ulong varint; 0 is omitted.
        /// </summary>
        private ulong _askplayerid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"askplayerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong askplayerid
        {
            get { return _askplayerid; }
            set { _askplayerid = value; }
        }
        /// <summary>
        /// Field 2, length-prefixed UTF-8.
        /// </summary>
        private string _playername = "";
        [ProtoMember(2, IsRequired = false, Name = @"playername", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playername
        {
            get { return _playername; }
            set { _playername = value; }
        }
        /// <summary>
        /// Field 3, unsigned varint; a titileid of 0 reads back the same as an absent one.
        /// </summary>
        private uint _titileid = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"titileid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint titileid
        {
            get { return _titileid; }
            set { _titileid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Holds one player's summary as a protobuf-net contract with eight optional scalar fields numbered
 * 1 to 8, plus a store for fields this class does not declare. Each public property wraps a
 * private backing field that starts at the value named in its DefaultValue attribute, so a field
 * missing from the wire reads the same as a field never set. Serialization and deserialization
 * both go through the properties; no member depends on another, and no call order is needed.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"PlayerMessage")]
    public partial class PlayerMessage : IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor before filling in
        /// fields read from the stream.
        /// </summary>
        public PlayerMessage() { }

        /// <summary>
        /// Because the initializer matches the DefaultValue, protobuf-net leaves a zero off the
        /// wire, and a reader that gets no field 1 also ends with zero; a receiver cannot tell a
        /// sent zero from an absent field.
        /// </summary>
        private uint _friendexp = default(uint);
        /// <summary>
        /// Tag numbers, not property names, identify fields on the wire, so renumbering breaks
        /// messages exchanged with peers; friendexp 5 is written as key byte 0x08 (field 1, varint)
        /// followed by 0x05.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"friendexp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint friendexp
        {
            get { return _friendexp; }
            set { _friendexp = value; }
        }
        private uint _friendheadpic = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"friendheadpic", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint friendheadpic
        {
            get { return _friendheadpic; }
            set { _friendheadpic = value; }
        }
        private uint _friendtitleid = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"friendtitleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint friendtitleid
        {
            get { return _friendtitleid; }
            set { _friendtitleid = value; }
        }
        /// <summary>
        /// is_get_food is a signed int with plain varint encoding, so a negative value takes ten
        /// bytes on the wire, while zero takes none.
        /// </summary>
        private int _is_get_food = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"is_get_food", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int is_get_food
        {
            get { return _is_get_food; }
            set { _is_get_food = value; }
        }
        /// <summary>
        /// name starts as an empty string rather than null, and empty is the default, so an empty
        /// name is not sent; "ab" is written as key 0x2A, length 0x02, then two UTF-8 bytes.
        /// </summary>
        private string _name = "";
        [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// playerid is a 64-bit unsigned varint, so the full ulong range survives the round trip;
        /// its key byte is 0x30 (field 6).
        /// </summary>
        private ulong _playerid = default(ulong);
        [ProtoMember(6, IsRequired = false, Name = @"playerid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong playerid
        {
            get { return _playerid; }
            set { _playerid = value; }
        }
        private uint _relation = default(uint);
        [ProtoMember(7, IsRequired = false, Name = @"relation", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint relation
        {
            get { return _relation; }
            set { _relation = value; }
        }
        private uint _viplevel = default(uint);
        [ProtoMember(8, IsRequired = false, Name = @"viplevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true; it keeps fields
        /// with undeclared tag numbers so they are written back out when the message is serialized
        /// again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

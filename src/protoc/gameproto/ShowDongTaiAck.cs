/*
 * Holds a reply with four unsigned values, one string and two repeated lists, of AskLianMengData
 * and GengGaoData, under protobuf field numbers 1 to 7. A scalar equal to its default of 0 or the
 * empty string is left out on write, so a reader cannot tell an explicit zero from an absent
 * field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowDongTaiAck")]
    public partial class ShowDongTaiAck : IExtensible
    {
        public ShowDongTaiAck() { }

        private uint _askaction = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"askaction", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint askaction
        {
            get { return _askaction; }
            set { _askaction = value; }
        }
        /// <summary>
        /// Repeated field 2: each entry is written as its own length-prefixed sub-message under tag
        /// 2. The list is created once and has no setter, so a read adds to it rather than
        /// replacing it, and reading into a reused instance appends to the old entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AskLianMengData> _askdata = new global::System.Collections.Generic.List<AskLianMengData>();
        [ProtoMember(2, Name = @"askdata", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<AskLianMengData> askdata
        {
            get { return _askdata; }
        }
        private uint _asktitled = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"asktitled", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint asktitled
        {
            get { return _asktitled; }
            set { _asktitled = value; }
        }
        private uint _askviplevel = default(uint);
        [ProtoMember(4, IsRequired = false, Name = @"askviplevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint askviplevel
        {
            get { return _askviplevel; }
            set { _askviplevel = value; }
        }
        /// <summary>
        /// Follows the same repeated rule as askdata: fill it with Add, and clear it before reusing
        /// the object.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GengGaoData> _gengao = new global::System.Collections.Generic.List<GengGaoData>();
        [ProtoMember(5, Name = @"gengao", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<GengGaoData> gengao
        {
            get { return _gengao; }
        }
        private uint _gengao_flag = default(uint);
        [ProtoMember(6, IsRequired = false, Name = @"gengao_flag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint gengao_flag
        {
            get { return _gengao_flag; }
            set { _gengao_flag = value; }
        }
        /// <summary>
        /// Starts as the empty string, not null, so a missing field 7 reads back as the empty
        /// string.
        /// </summary>
        private string _strgengao = "";
        [ProtoMember(7, IsRequired = false, Name = @"strgengao", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strgengao
        {
            get { return _strgengao; }
            set { _strgengao = value; }
        }
        /// <summary>
        /// Lazily created store for fields the contract does not know, so they survive a
        /// read-then-write round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Entry with five fields: a 64-bit askid, unsigned exp, headid and viplevel, and a strname string.
 * Numbers are varints, the name is length-prefixed UTF-8, and zero numbers are left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AskLianMengData")]
    public partial class AskLianMengData : IExtensible
    {
        public AskLianMengData() { }

        /// <summary>
        /// Field 1, ulong varint; 0 is treated as absent.
        /// </summary>
        private ulong _askid = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"askid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong askid
        {
            get { return _askid; }
            set { _askid = value; }
        }
        /// <summary>
        /// Field 2, unsigned, so it cannot be negative; larger values take more varint bytes.
        /// </summary>
        private uint _exp = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// Field 3; a headid of 0 is omitted and reads back as 0.
        /// </summary>
        private uint _headid = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"headid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint headid
        {
            get { return _headid; }
            set { _headid = value; }
        }
        /// <summary>
        /// Field 4, text written as UTF-8 with a length prefix.
        /// </summary>
        private string _strname = "";
        [ProtoMember(4, IsRequired = false, Name = @"strname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strname
        {
            get { return _strname; }
            set { _strname = value; }
        }
        /// <summary>
        /// Field 5, unsigned varint; a viplevel of 0 is not written.
        /// </summary>
        private uint _viplevel = default(uint);
        [ProtoMember(5, IsRequired = false, Name = @"viplevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Request with a uint head_pic_id, a string newname and a uint select_1 in fields 1 to 3. Any
 * field at its default, 0 or "", is not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CreatePlayerNameReq")]
    public partial class CreatePlayerNameReq : IExtensible
    {
        public CreatePlayerNameReq() { }

        private uint _head_pic_id = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"head_pic_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint head_pic_id
        {
            get { return _head_pic_id; }
            set { _head_pic_id = value; }
        }
        /// <summary>
        /// Written as length-prefixed UTF-8 under tag 2. A four-character ASCII name costs one key
        /// byte, one length byte and four data bytes.
        /// </summary>
        private string _newname = "";
        [ProtoMember(2, IsRequired = false, Name = @"newname", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string newname
        {
            get { return _newname; }
            set { _newname = value; }
        }
        /// <summary>
        /// Same name and type as CreatePlayerSelect.select_1, but here it is tag 3, not tag 1.
        /// </summary>
        private uint _select_1 = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"select_1", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint select_1
        {
            get { return _select_1; }
            set { _select_1 = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

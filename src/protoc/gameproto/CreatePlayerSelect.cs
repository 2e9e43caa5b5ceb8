/*
 * Message with one uint select_1 in field 1, omitted when 0. CreatePlayerNameReq carries a field
 * of the same name at tag 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CreatePlayerSelect")]
    public partial class CreatePlayerSelect : IExtensible
    {
        public CreatePlayerSelect() { }

        private uint _select_1 = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"select_1", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint select_1
        {
            get { return _select_1; }
            set { _select_1 = value; }
        }
        /// <summary>
        /// Holds unknown tags so they survive a rewrite.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

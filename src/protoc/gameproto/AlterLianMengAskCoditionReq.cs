/*
 * Request with three unsigned varint fields: action, titleid and viplevel. Each one is written
 * only when it is non-zero. For example, action 1, titleid 0 and viplevel 3 put only fields 1 and
 * 3 on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AlterLianMengAskCoditionReq")]
    public partial class AlterLianMengAskCoditionReq : IExtensible
    {
        public AlterLianMengAskCoditionReq() { }

        /// <summary>
        /// Field 1; matches action in AlterLianMengAskCoditionAck.
        /// </summary>
        private uint _action = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"action", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint action
        {
            get { return _action; }
            set { _action = value; }
        }
        /// <summary>
        /// Field 2; a titleid of 0 cannot be told apart from an absent one.
        /// </summary>
        private uint _titleid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"titleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint titleid
        {
            get { return _titleid; }
            set { _titleid = value; }
        }
        /// <summary>
        /// Field 3; unsigned, so it cannot be negative.
        /// </summary>
        private uint _viplevel = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"viplevel", DataFormat = DataFormat.TwosComplement)]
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

/*
 * Pushes an E_OPERATE_MEMBER value with an unsigned zhiwei. These are the same two values as
 * fields 2 and 3 of ManagerLianMengMemberReq, renumbered 1 and 2 here. Decoding one message's
 * bytes as the other would assign the values to the wrong fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ManagerLianMengNtf")]
    public partial class ManagerLianMengNtf : IExtensible
    {
        public ManagerLianMengNtf() { }

        private E_OPERATE_MEMBER _etype = default(E_OPERATE_MEMBER);
        [ProtoMember(1, IsRequired = false, Name = @"etype", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(E_OPERATE_MEMBER))]
        public E_OPERATE_MEMBER etype
        {
            get { return _etype; }
            set { _etype = value; }
        }
        /// <summary>
        /// 0 is the default and is skipped, so a zhiwei of 0 arrives as an absent field.
        /// </summary>
        private uint _zhiwei = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"zhiwei", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint zhiwei
        {
            get { return _zhiwei; }
            set { _zhiwei = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

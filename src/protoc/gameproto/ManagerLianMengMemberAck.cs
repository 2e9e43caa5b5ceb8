/*
 * Returns a signed error_no and an E_OPERATE_MEMBER value. etype is field 2 here and in
 * ManagerLianMengMemberReq, but field 1 in ManagerLianMengNtf.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ManagerLianMengMemberAck")]
    public partial class ManagerLianMengMemberAck : IExtensible
    {
        public ManagerLianMengMemberAck() { }

        private int _error_no = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"error_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }
        /// <summary>
        /// The enum's zero value is the default and is never written. A reader therefore sees it
        /// both when the sender chose it and when the sender left etype unset.
        /// </summary>
        private E_OPERATE_MEMBER _etype = default(E_OPERATE_MEMBER);
        [ProtoMember(2, IsRequired = false, Name = @"etype", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(E_OPERATE_MEMBER))]
        public E_OPERATE_MEMBER etype
        {
            get { return _etype; }
            set { _etype = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines a request carrying only the enum selector under tag 1, with the same tag, type and
 * default as FriendQingMiDuAwardAck uses.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"FriendQingMiDuAwardReq")]
    public partial class FriendQingMiDuAwardReq : IExtensible
    {
        public FriendQingMiDuAwardReq() { }

        /// <summary>
        /// Enums are written as their integer value in varint form; the default member is left out,
        /// so a request holding it is empty on the wire.
        /// </summary>
        private E_FRIEND_QINGMIDU_TYPE _friendtype = E_FRIEND_QINGMIDU_TYPE.e_one_friend_qingmidu;
        [ProtoMember(1, IsRequired = false, Name = @"friendtype", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(E_FRIEND_QINGMIDU_TYPE.e_one_friend_qingmidu)]
        public E_FRIEND_QINGMIDU_TYPE friendtype
        {
            get { return _friendtype; }
            set { _friendtype = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines a reply with an enum selector, an int error code and an int amount under tags 1 to 3,
 * all optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"FriendQingMiDuAwardAck")]
    public partial class FriendQingMiDuAwardAck : IExtensible
    {
        public FriendQingMiDuAwardAck() { }

        /// <summary>
        /// The initializer and DefaultValue name the same enum member, so that member is skipped on
        /// write and is also what an absent tag 1 reads back as; changing one without the other
        /// makes the written and the decoded value disagree.
        /// </summary>
        private E_FRIEND_QINGMIDU_TYPE _friendtype = E_FRIEND_QINGMIDU_TYPE.e_one_friend_qingmidu;
        [ProtoMember(1, IsRequired = false, Name = @"friendtype", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(E_FRIEND_QINGMIDU_TYPE.e_one_friend_qingmidu)]
        public E_FRIEND_QINGMIDU_TYPE friendtype
        {
            get { return _friendtype; }
            set { _friendtype = value; }
        }
        /// <summary>
        /// Tag 2; 0 is omitted on write.
        /// </summary>
        private int _err_no = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        /// <summary>
        /// Tag 3, varint; a value of 20 is written as bytes 18 14.
        /// </summary>
        private int _addfood = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"addfood", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int addfood
        {
            get { return _addfood; }
            set { _addfood = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

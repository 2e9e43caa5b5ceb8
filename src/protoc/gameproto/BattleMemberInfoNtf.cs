/*
 * Wraps a single BattlePersonData under tag 1 as a nested protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BattleMemberInfoNtf")]
    public partial class BattleMemberInfoNtf : IExtensible
    {
        public BattleMemberInfoNtf() { }

        /// <summary>
        /// Null by default, and a null member is not written. A reader of a message without tag 1
        /// also gets null and must check before use.
        /// </summary>
        private BattlePersonData _member = null;
        [ProtoMember(1, IsRequired = false, Name = @"member", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public BattlePersonData member
        {
            get { return _member; }
            set { _member = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries a bufftype, a level and a playername as a three-field protobuf-net message under tags 1
 * to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossBattleUseBuffInfo")]
    public partial class BossBattleUseBuffInfo : IExtensible
    {
        public BossBattleUseBuffInfo() { }

        /// <summary>
        /// bufftype and level are signed ints sent as plain varints. Zero is the default and is
        /// omitted, so an explicit 0 cannot be told apart from an absent field.
        /// </summary>
        private int _bufftype = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"bufftype", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bufftype
        {
            get { return _bufftype; }
            set { _bufftype = value; }
        }
        private int _level = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Initialized to an empty string, so a decoded message without tag 3 yields "" rather than
        /// null.
        /// </summary>
        private string _playername = "";
        [ProtoMember(3, IsRequired = false, Name = @"playername", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string playername
        {
            get { return _playername; }
            set { _playername = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

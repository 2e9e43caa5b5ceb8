/*
 * Replies with a list of ArmRecord messages (tag 1), a signed err_no (tag 2), an optional nested
 * PlayerPersonInfo (tag 3) and a 64-bit main_id (tag 4). The list entries and info are written as
 * length-prefixed submessages, and the numbers are varints omitted when they are 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ViewPlayerPersonInfoAck")]
    public partial class ViewPlayerPersonInfoAck : IExtensible
    {
        public ViewPlayerPersonInfoAck() { }

        /// <summary>
        /// The list is read-only and created up front, so it is never null; deserializing adds one
        /// ArmRecord per tag 1 entry on the wire, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmRecord> _arm = new global::System.Collections.Generic.List<ArmRecord>();
        [ProtoMember(1, Name = @"arm", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmRecord> arm
        {
            get { return _arm; }
        }
        private int _err_no = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        /// <summary>
        /// Stays null unless field 3 was received, so readers must check it before use.
        /// </summary>
        private PlayerPersonInfo _info = null;
        [ProtoMember(3, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PlayerPersonInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
        private ulong _main_id = default(ulong);
        [ProtoMember(4, IsRequired = false, Name = @"main_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong main_id
        {
            get { return _main_id; }
            set { _main_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

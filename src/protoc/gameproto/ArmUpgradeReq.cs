/*
 * Request with one target arm_id (field 1) and two repeated lists of 64-bit ids (fields 2 and 3).
 * Callers add ids to the getter-only lists before sending.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ArmUpgradeReq")]
    public partial class ArmUpgradeReq : IExtensible
    {
        public ArmUpgradeReq() { }

        /// <summary>
        /// Field 1; an arm_id of 0 is omitted.
        /// </summary>
        private ulong _arm_id = default(ulong);
        [ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong arm_id
        {
            get { return _arm_id; }
            set { _arm_id = value; }
        }
        /// <summary>
        /// Repeated and not packed, so each id is written with its own field-2 tag; three ids cost
        /// three tags. Decoding appends to this readonly list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _tunshi_arm = new global::System.Collections.Generic.List<ulong>();
        [ProtoMember(2, Name = @"tunshi_arm", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> tunshi_arm
        {
            get { return _tunshi_arm; }
        }
        /// <summary>
        /// Same layout as tunshi_arm under field 3. An empty list writes nothing and reads back as
        /// an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _tunshi_card = new global::System.Collections.Generic.List<ulong>();
        [ProtoMember(3, Name = @"tunshi_card", DataFormat = DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> tunshi_card
        {
            get { return _tunshi_card; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

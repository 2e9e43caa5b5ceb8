/*
 * Defines a reply made of a repeated list of ChangeArmPositionData entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChangeArmCardPositionAck")]
    public partial class ChangeArmCardPositionAck : IExtensible
    {
        public ChangeArmCardPositionAck() { }

        /// <summary>
        /// The list is created once and has no setter, so decoded entries are appended to this
        /// existing list, and an empty list writes nothing.
        /// </summary>
        private readonly List<ChangeArmPositionData> _armcard_data = new List<ChangeArmPositionData>();
        [ProtoMember(1, Name = @"armcard_data", DataFormat = DataFormat.Default)]
        public List<ChangeArmPositionData> armcard_data
        {
            get { return _armcard_data; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines a reply with a repeated list of ChangeArmPositionData entries under tag 1, the same
 * shape as ChangeArmCardPositionAck but registered under its own contract name.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ChangeArmPositionAck")]
    public partial class ChangeArmPositionAck : IExtensible
    {
        public ChangeArmPositionAck() { }

        /// <summary>
        /// Read-only reference with no setter; entries decoded from the wire are added to this
        /// existing list.
        /// </summary>
        private readonly List<ChangeArmPositionData> _armdata = new List<ChangeArmPositionData>();
        [ProtoMember(1, Name = @"armdata", DataFormat = DataFormat.Default)]
        public List<ChangeArmPositionData> armdata
        {
            get { return _armdata; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

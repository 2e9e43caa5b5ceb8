/*
 * Wraps one optional WarRecord as field 1, written as a length-prefixed sub-message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowWarRecordNtf")]
    public partial class ShowWarRecordNtf : IExtensible
    {
        public ShowWarRecordNtf() { }

        /// <summary>
        /// Starts null and is written only when set; on read it stays null if field 1 is absent, so
        /// consumers must check for null before use.
        /// </summary>
        private WarRecord _war = null;
        [ProtoMember(1, IsRequired = false, Name = @"war", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public WarRecord war
        {
            get { return _war; }
            set { _war = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

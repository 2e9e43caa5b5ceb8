/*
 * Wraps one optional ArmRecord as field 1, written as a length-prefixed sub-message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateArm")]
    public partial class UpdateArm : IExtensible
    {
        public UpdateArm() { }

        /// <summary>
        /// Null by default and written only when set; readers get null when field 1 is missing, so
        /// they must check before use.
        /// </summary>
        private ArmRecord _arm = null;
        [ProtoMember(1, IsRequired = false, Name = @"arm", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ArmRecord arm
        {
            get { return _arm; }
            set { _arm = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

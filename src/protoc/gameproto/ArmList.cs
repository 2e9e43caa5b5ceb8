/*
 * Wrapper holding a single repeated field of ArmRecord messages.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ArmList")]
    public partial class ArmList : IExtensible
    {
        public ArmList() { }

        /// <summary>
        /// Readonly and getter-only: decoding appends to this list. Each ArmRecord is its own
        /// length-prefixed field 1, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmRecord> _talbe = new global::System.Collections.Generic.List<ArmRecord>();
        [ProtoMember(1, Name = @"talbe", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmRecord> talbe
        {
            get { return _talbe; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries a repeated list of CreatePlayerSelect entries as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"NeedCreatePlayerName")]
    public partial class NeedCreatePlayerName : IExtensible
    {
        public NeedCreatePlayerName() { }

        /// <summary>
        /// No count is enforced on this list: decoding appends however many entries arrive. Because
        /// the field is readonly and set at construction, the getter never returns null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CreatePlayerSelect> _select_5 = new global::System.Collections.Generic.List<CreatePlayerSelect>();
        [ProtoMember(1, Name = @"select_5", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<CreatePlayerSelect> select_5
        {
            get { return _select_5; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

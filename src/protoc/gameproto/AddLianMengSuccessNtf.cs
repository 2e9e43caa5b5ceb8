/*
 * Notice carrying a single SelfLianMengData message as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AddLianMengSuccessNtf")]
    public partial class AddLianMengSuccessNtf : IExtensible
    {
        public AddLianMengSuccessNtf() { }

        /// <summary>
        /// Nested message written with a length prefix. It stays null when the field is absent, so
        /// readers must check it before use.
        /// </summary>
        private SelfLianMengData _lianmeng = null;
        [ProtoMember(1, IsRequired = false, Name = @"lianmeng", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SelfLianMengData lianmeng
        {
            get { return _lianmeng; }
            set { _lianmeng = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Carries one tip string under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"BossBattleIntoReadyState")]
    public partial class BossBattleIntoReadyState : IExtensible
    {
        public BossBattleIntoReadyState() { }

        /// <summary>
        /// Starts as an empty string, not null. Since that equals DefaultValue(""), an empty tip is
        /// never written, and a decoded message without tag 1 yields "" rather than null.
        /// </summary>
        private string _tip = "";
        [ProtoMember(1, IsRequired = false, Name = @"tip", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tip
        {
            get { return _tip; }
            set { _tip = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

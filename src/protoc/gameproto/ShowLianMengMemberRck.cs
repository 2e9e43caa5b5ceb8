/*
 * Wraps a single repeated list of LianMengMemberData as field 1; an empty list writes no bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowLianMengMemberRck")]
    public partial class ShowLianMengMemberRck : IExtensible
    {
        public ShowLianMengMemberRck() { }

        /// <summary>
        /// Getter-only list: deserializing appends each incoming entry, so a reused instance keeps
        /// earlier members unless it is cleared first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LianMengMemberData> _data = new global::System.Collections.Generic.List<LianMengMemberData>();
        [ProtoMember(1, Name = @"data", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<LianMengMemberData> data
        {
            get { return _data; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

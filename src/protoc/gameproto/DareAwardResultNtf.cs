/*
 * Result notification with an is_new_score flag, a list of TeXiaoItem rewards and a signed score,
 * in fields 1 to 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"DareAwardResultNtf")]
    public partial class DareAwardResultNtf : IExtensible
    {
        public DareAwardResultNtf() { }

        private bool _is_new_score = default(bool);
        [ProtoMember(1, IsRequired = false, Name = @"is_new_score", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool is_new_score
        {
            get { return _is_new_score; }
            set { _is_new_score = value; }
        }
        /// <summary>
        /// Getter-only readonly list. A reader appends one decoded TeXiaoItem for each occurrence
        /// of tag 2, and an empty list puts nothing on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TeXiaoItem> _item = new global::System.Collections.Generic.List<TeXiaoItem>();
        [ProtoMember(2, Name = @"item", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<TeXiaoItem> item
        {
            get { return _item; }
        }
        /// <summary>
        /// A score of 0 is not written, and a negative score becomes a ten-byte TwosComplement
        /// varint.
        /// </summary>
        private int _score = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Progress notification for a clean-out run: a list of CleanOutArmGetSet entries, a current count,
 * a list of TeXiaoItem entries and two signed reason codes. Both lists are readonly and
 * getter-only. A reader fills them by appending, and a sender adds entries to them rather than
 * assigning new lists.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CleanOutProgressNtf")]
    public partial class CleanOutProgressNtf : IExtensible
    {
        public CleanOutProgressNtf() { }

        /// <summary>
        /// Each CleanOutArmGetSet is written as its own length-delimited sub-message under tag 1,
        /// one per list entry. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CleanOutArmGetSet> _arms_get_set = new global::System.Collections.Generic.List<CleanOutArmGetSet>();
        [ProtoMember(1, Name = @"arms_get_set", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<CleanOutArmGetSet> arms_get_set
        {
            get { return _arms_get_set; }
        }
        private int _cur_count = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"cur_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_count
        {
            get { return _cur_count; }
            set { _cur_count = value; }
        }
        /// <summary>
        /// Same append-only handling as arms_get_set, under tag 3 with one sub-message per
        /// TeXiaoItem.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TeXiaoItem> _item = new global::System.Collections.Generic.List<TeXiaoItem>();
        [ProtoMember(3, Name = @"item", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<TeXiaoItem> item
        {
            get { return _item; }
        }
        /// <summary>
        /// stop_clean_out_reason and war_reason both default to 0 and are omitted at 0, so a
        /// receiver cannot tell a field that was not sent from a reason of 0.
        /// </summary>
        private int _stop_clean_out_reason = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"stop_clean_out_reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int stop_clean_out_reason
        {
            get { return _stop_clean_out_reason; }
            set { _stop_clean_out_reason = value; }
        }
        private int _war_reason = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"war_reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int war_reason
        {
            get { return _war_reason; }
            set { _war_reason = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

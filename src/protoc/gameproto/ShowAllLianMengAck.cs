/*
 * Protobuf-net message with two unsigned counters, curpage and pagesum, on either side of a
 * repeated LianMengData list, as fields 1 to 3. Nothing here checks that curpage stays within
 * pagesum.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"ShowAllLianMengAck")]
    public partial class ShowAllLianMengAck : IExtensible
    {
        public ShowAllLianMengAck() { }

        private uint _curpage = default(uint);
        /// <summary>
        /// Tag 0x08; 0 is the default and is not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"curpage", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint curpage
        {
            get { return _curpage; }
            set { _curpage = value; }
        }
        private readonly global::System.Collections.Generic.List<LianMengData> _data = new global::System.Collections.Generic.List<LianMengData>();
        /// <summary>
        /// Readonly and never null; entries are written one per length-delimited record under tag
        /// 0x12, and reads append to the list.
        /// </summary>
        [ProtoMember(2, Name = @"data", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<LianMengData> data
        {
            get { return _data; }
        }
        private uint _pagesum = default(uint);
        /// <summary>
        /// Tag 0x18; for example, a pagesum of 3 encodes as 18 03.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"pagesum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint pagesum
        {
            get { return _pagesum; }
            set { _pagesum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

/*
 * Defines a message with three optional ints under tags 1 to 3: cost, error_no and currency_kind.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UseYuanBaoClearZhenShouCD")]
    public partial class UseYuanBaoClearZhenShouCD : IExtensible
    {
        public UseYuanBaoClearZhenShouCD() { }

        /// <summary>
        /// 0 is omitted on write; a cost of 50 is written as 08 32, and a negative cost would take
        /// ten bytes.
        /// </summary>
        private int _cost = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"cost", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        /// <summary>
        /// Tag 2; a zero code is not sent and reads back as 0 when absent.
        /// </summary>
        private int _error_no = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"error_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }
        /// <summary>
        /// A plain int rather than an enum, so any value passes through unchecked; 0 is the default
        /// and is not sent.
        /// </summary>
        private int _currency_kind = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"currency_kind", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currency_kind
        {
            get { return _currency_kind; }
            set { _currency_kind = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

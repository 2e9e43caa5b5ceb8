/*
 * Bundles seven optional values: unsigned city, exploit and step, a bool guaji, two doubles, and a
 * repeated TeXiaoItem list. Every scalar has a zero default that is left off the wire. A receiver
 * therefore sees 0, false or 0.0 both for real zeros and for fields the sender skipped. The
 * exploit and item pair matches NotifyZhengZhanProgress, but under different field numbers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"NotifyZhengZhanStatus")]
    public partial class NotifyZhengZhanStatus : IExtensible
    {
        public NotifyZhengZhanStatus() { }

        private uint _city = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"city", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint city
        {
            get { return _city; }
            set { _city = value; }
        }
        private uint _exploit = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"exploit", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint exploit
        {
            get { return _exploit; }
            set { _exploit = value; }
        }
        /// <summary>
        /// false is the default and is omitted. true is written as key byte 24 followed by varint
        /// 1.
        /// </summary>
        private bool _guaji = default(bool);
        [ProtoMember(3, IsRequired = false, Name = @"guaji", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool guaji
        {
            get { return _guaji; }
            set { _guaji = value; }
        }
        /// <summary>
        /// Never null and has no setter. Entries from repeated decodes accumulate, so reuse of an
        /// instance needs an explicit Clear first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TeXiaoItem> _item = new global::System.Collections.Generic.List<TeXiaoItem>();
        [ProtoMember(4, Name = @"item", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<TeXiaoItem> item
        {
            get { return _item; }
        }
        /// <summary>
        /// A double, so fractional seconds survive. 0.0 is the default and is not sent, and this
        /// class does not reject NaN or negative values.
        /// </summary>
        private double _leftSecond = default(double);
        [ProtoMember(5, IsRequired = false, Name = @"leftSecond", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double leftSecond
        {
            get { return _leftSecond; }
            set { _leftSecond = value; }
        }
        /// <summary>
        /// Also a double, kept separate from leftSecond. Nothing in the class relates them, so a
        /// derived count such as 30.0 / 1.5 = 20 has to be computed by the caller.
        /// </summary>
        private double _secondPerOne = default(double);
        [ProtoMember(6, IsRequired = false, Name = @"secondPerOne", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double secondPerOne
        {
            get { return _secondPerOne; }
            set { _secondPerOne = value; }
        }
        /// <summary>
        /// An unsigned value at field 7. A step of 0 is omitted, like every other scalar here.
        /// </summary>
        private uint _step = default(uint);
        [ProtoMember(7, IsRequired = false, Name = @"step", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint step
        {
            get { return _step; }
            set { _step = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

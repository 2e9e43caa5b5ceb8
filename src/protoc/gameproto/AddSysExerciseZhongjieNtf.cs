/*
 * Defines a notification message of two nested player nodes under tags 1 and 2 and two ints under
 * tags 3 and 4, read and written by protobuf-net through the ProtoMember tags. Every member is
 * optional: a value equal to its declared default (null or 0) is left out on write, an absent tag
 * leaves the field at that same default, and tags this class does not declare are kept in the
 * extension object so they survive a read-and-write round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AddSysExerciseZhongjieNtf")]
    public partial class AddSysExerciseZhongjieNtf : IExtensible
    {
        public AddSysExerciseZhongjieNtf() { }

        /// <summary>
        /// Field 1 is a nested message; null is both the default and the "not sent" state, so
        /// readers get null when the tag is absent.
        /// </summary>
        private MsgNodePlayerIDName _attacker = null;
        [ProtoMember(1, IsRequired = false, Name = @"attacker", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MsgNodePlayerIDName attacker
        {
            get { return _attacker; }
            set { _attacker = value; }
        }
        private MsgNodePlayerIDName _unattacer = null;
        [ProtoMember(2, IsRequired = false, Name = @"unattacer", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MsgNodePlayerIDName unattacer
        {
            get { return _unattacer; }
            set { _unattacer = value; }
        }
        /// <summary>
        /// Written as a varint; 3 goes out as bytes 18 03, while any negative value takes ten bytes
        /// under TwosComplement.
        /// </summary>
        private int _zhongjie_liansheng = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"zhongjie_liansheng", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhongjie_liansheng
        {
            get { return _zhongjie_liansheng; }
            set { _zhongjie_liansheng = value; }
        }
        private int _liansheng_exp = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"liansheng_exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int liansheng_exp
        {
            get { return _liansheng_exp; }
            set { _liansheng_exp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

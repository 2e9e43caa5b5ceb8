/*
 * Declares protocol-buffer message contracts for protobuf-net. Each class maps numbered wire tags
 * to properties, and the serializer reads those ProtoMember attributes to encode and decode the
 * bytes exchanged with a peer. Scalar fields are optional varints, and the serializer leaves out
 * any field that equals its DefaultValue, so a reader gets the same value whether the tag was sent
 * or not. Repeated fields are get-only lists that the decoder fills in place, and some messages
 * nest others, such as a list of JiDuanMsg each holding a list of RenWuMsg. Every class also keeps
 * an extension object so that tags it does not declare survive a decode and re-encode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    /// <summary>
    /// Carries a result code and an id as two optional varint tags. With both at zero the encoded
    /// message is empty, because each field equal to its DefaultValue is skipped on write.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PyGuoNianFuDaiGetGiftAck")]
    public class PyGuoNianFuDaiGetGiftAck : IExtensible
    {
        private int _error_code;
        private uint _fudai_id;
        /// <summary>
        /// Holds tag data this contract does not declare. It stays null until GetExtensionObject is
        /// called with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The serializer uses a parameterless constructor to build an instance before it applies
        /// each decoded tag, so field initializers run first.
        /// </summary>
        public PyGuoNianFuDaiGetGiftAck() {}
        
        /// <summary>
        /// TwosComplement writes the int as a plain varint. Zero is skipped, 1 takes one byte, and
        /// a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_code
        {
            get => _error_code;
            set => _error_code = value;
        }

        /// <summary>
        /// A uint varint carries seven bits per byte, so 127 fits in one byte and 300 takes two
        /// (0xAC 0x02).
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"fudai_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint fudai_id
        {
            get => _fudai_id;
            set => _fudai_id = value;
        }

        /// <summary>
        /// Hands the serializer the store for unknown tags through Extensible, creating it only
        /// when createIfMissing is true; otherwise it returns the current field, which may still be
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no tags, so a fresh instance encodes to zero bytes, and decoding any payload into
    /// it sends every tag to the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PyChengZhangTiXiInfoReq")]
    public class PyChengZhangTiXiInfoReq : IExtensible
    {
        private IExtension extensionObject;

        public PyChengZhangTiXiInfoReq() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One element of JiDuanMsg.renwus, carrying an id, a state and a text description.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RenWuMsg")]
    public class RenWuMsg : IExtensible
    {
        private uint _renwu_id;
        /// <summary>
        /// The initializer must stay equal to the DefaultValue on renwu_state. An absent tag leaves
        /// the field as constructed, and a value equal to DefaultValue is not written, so a
        /// mismatch would change the value after a round trip.
        /// </summary>
        private DengLuActivityState _renwu_state = DengLuActivityState.e_wei_wan_cheng;
        /// <summary>
        /// Starts as an empty string rather than null, so a message whose description tag is absent
        /// still yields an empty string to readers.
        /// </summary>
        private string _renwu_desc = string.Empty;
        private IExtension extensionObject;

        public RenWuMsg() { }

        [ProtoMember(1, IsRequired = false, Name = @"renwu_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint renwu_id
        {
            get => _renwu_id;
            set => _renwu_id = value;
        }

        /// <summary>
        /// The enum travels as a varint of its numeric value, and its default member is not written
        /// at all.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"renwu_state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(DengLuActivityState.e_wei_wan_cheng)]
        public DengLuActivityState renwu_state
        {
            get => _renwu_state;
            set => _renwu_state = value;
        }

        /// <summary>
        /// Strings are written length-prefixed in UTF-8. For example, "abc" becomes the key byte
        /// 0x1A, the length 3, then three bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"renwu_desc", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string renwu_desc
        {
            get => _renwu_desc;
            set => _renwu_desc = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Groups a list of RenWuMsg under an id and a state; PyChengZhangTiXiInfoAck carries a list of
    /// these.
    /// </summary>
    [Serializable, ProtoContract(Name = @"JiDuanMsg")]
    public class JiDuanMsg : IExtensible
    {
        private uint _jiduan_id;
        /// <summary>
        /// Same pairing rule as RenWuMsg.renwu_state: this initializer and the DefaultValue on
        /// jiduan_state must stay equal.
        /// </summary>
        private DengLuActivityState _jiduan_state = DengLuActivityState.e_wei_wan_cheng;
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and created here, so renwus is never null. Decoding into an instance that
        /// already holds items appends to them rather than replacing them.
        /// </summary>
        private readonly System.Collections.Generic.List<RenWuMsg> _renwus = new System.Collections.Generic.List<RenWuMsg>();
        
        public JiDuanMsg() { }

        [ProtoMember(1, IsRequired = false, Name = @"jiduan_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint jiduan_id
        {
            get => _jiduan_id;
            set => _jiduan_id = value;
        }

        /// <summary>
        /// Get-only, so the serializer adds into the existing list instead of assigning a new one.
        /// Each RenWuMsg is written as its own length-delimited tag 2 entry, and an empty list
        /// writes nothing.
        /// </summary>
        [ProtoMember(2, Name = @"renwus", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<RenWuMsg> renwus => _renwus;

        /// <summary>
        /// Tag 3 follows the list in the class, but the wire uses tag numbers, not declaration
        /// order. Renumbering any tag changes the bytes that peers with the same contract expect.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"jiduan_state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(DengLuActivityState.e_wei_wan_cheng)]
        public DengLuActivityState jiduan_state
        {
            get => _jiduan_state;
            set => _jiduan_state = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Top of a three-level reply: jiduans holds JiDuanMsg items, each with its own RenWuMsg list,
    /// and one decode reads all of the nested length-delimited data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PyChengZhangTiXiInfoAck")]
    public class PyChengZhangTiXiInfoAck : IExtensible
    {
        private IExtension extensionObject;
        private readonly System.Collections.Generic.List<JiDuanMsg> _jiduans = new System.Collections.Generic.List<JiDuanMsg>();
        
        public PyChengZhangTiXiInfoAck() { }

        /// <summary>
        /// An empty list encodes to nothing, so an empty payload decodes to an instance with zero
        /// jiduans rather than null.
        /// </summary>
        [ProtoMember(1, Name = @"jiduans", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<JiDuanMsg> jiduans => _jiduans;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one jiduan_id. Zero is not written, so a request for id 0 and an empty request
    /// encode to the same bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PyChengZhangTiXiGiftReq")]
    public class PyChengZhangTiXiGiftReq : IExtensible
    {
        private uint _jiduan_id;
        private IExtension extensionObject;

        public PyChengZhangTiXiGiftReq() { }

        [ProtoMember(1, IsRequired = false, Name = @"jiduan_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint jiduan_id
        {
            get => _jiduan_id;
            set => _jiduan_id = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds only an int at tag 1, the same number and type as PyLeiJiChongZhiAwardAck.error_code,
    /// so the two decode each other's bytes identically.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PyChengZhangTiXiGiftAck")]
    public class PyChengZhangTiXiGiftAck : IExtensible
    {
        private int _error_code;
        private IExtension extensionObject;

        public PyChengZhangTiXiGiftAck() { }

        [ProtoMember(1, IsRequired = false, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_code
        {
            get => _error_code;
            set => _error_code = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three int tags per award entry; UpdateHuangJinAwards carries a list of these.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SNormalAward")]
    public class SNormalAward : IExtensible
    {
        private int _awardtype;
        private int _itemid;
        private int _itemnumber;
        private IExtension extensionObject;

        public SNormalAward() { }

        [ProtoMember(1, IsRequired = false, Name = @"awardtype", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int awardtype
        {
            get => _awardtype;
            set => _awardtype = value;
        }

        [ProtoMember(2, IsRequired = false, Name = @"itemid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemid
        {
            get => _itemid;
            set => _itemid = value;
        }

        /// <summary>
        /// An itemnumber of 0 is omitted like the other fields, and a reader sees 0 whether or not
        /// the tag arrived.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"itemnumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemnumber
        {
            get => _itemnumber;
            set => _itemnumber = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No declared tags, so the encoding is empty unless extension data was stored.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HuangJinPanleDataReq")]
    public class HuangJinPanleDataReq : IExtensible
    {
        private IExtension extensionObject;

        public HuangJinPanleDataReq() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Element type of HuangJinPanleDataAck.warlogs, pairing a step with its state.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ThisTimeHuangJinWar")]
    public class ThisTimeHuangJinWar : IExtensible
    {
        private int _step;
        private int _step_state;
        private IExtension extensionObject;

        public ThisTimeHuangJinWar() { }

        [ProtoMember(1, IsRequired = false, Name = @"step", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int step
        {
            get => _step;
            set => _step = value;
        }

        /// <summary>
        /// step_state uses tag 3 and no tag 2 is declared, so any tag 2 in a payload goes to the
        /// extension object. The key byte written for this field is 0x18.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"step_state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int step_state
        {
            get => _step_state;
            set => _step_state = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 1 and 2 match today_use_count and max_today_use_count in HuangJinPanleDataAck by number
    /// and type, so these bytes decoded as that class fill only those two fields.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateHuangJinUseCount")]
    public class UpdateHuangJinUseCount : IExtensible
    {
        private int _today_use_count;
        private int _max_today_use_count;
        private IExtension extensionObject;

        public UpdateHuangJinUseCount() { }

        [ProtoMember(1, IsRequired = false, Name = @"today_use_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int today_use_count
        {
            get => _today_use_count;
            set => _today_use_count = value;
        }

        [ProtoMember(2, IsRequired = false, Name = @"max_today_use_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int max_today_use_count
        {
            get => _max_today_use_count;
            set => _max_today_use_count = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses tags 1 and 2, whereas HuangJinPanleDataAck keeps the buy counts at tags 3 and 4.
    /// Decoded as that class, a today_buy_count of 5 would land in today_use_count.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateHuangJinBuyCount")]
    public class UpdateHuangJinBuyCount : IExtensible
    {
        private int _today_buy_count;
        private int _max_today_buy_count;
        private IExtension extensionObject;

        public UpdateHuangJinBuyCount() { }

        [ProtoMember(1, IsRequired = false, Name = @"today_buy_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int today_buy_count
        {
            get => _today_buy_count;
            set => _today_buy_count = value;
        }

        [ProtoMember(2, IsRequired = false, Name = @"max_today_buy_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int max_today_buy_count
        {
            get => _max_today_buy_count;
            set => _max_today_buy_count = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a repeated list of SNormalAward under tag 1; with no awards the encoded message is
    /// empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateHuangJinAwards")]
    public class UpdateHuangJinAwards : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Never null. Decoding into a reused instance appends to the existing awards, so clear the
        /// list before reuse to avoid duplicate entries.
        /// </summary>
        private readonly System.Collections.Generic.List<SNormalAward> _awards = new System.Collections.Generic.List<SNormalAward>();
        
        public UpdateHuangJinAwards() { }

        [ProtoMember(1, Name = @"awards", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<SNormalAward> awards => _awards;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No declared tags, so the encoded message is empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuyHuangJinCountReq")]
    public class BuyHuangJinCountReq : IExtensible
    {
        private IExtension extensionObject;

        public BuyHuangJinCountReq() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single int result at tag 1; a value of 0 is not written, so an empty payload decodes as
    /// err_no 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuyHuangJinCountAck")]
    public class BuyHuangJinCountAck : IExtensible
    {
        private int _err_no;
        private IExtension extensionObject;

        public BuyHuangJinCountAck() { }

        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get => _err_no;
            set => _err_no = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same wire layout as BuyHuangJinCountAck, an int err_no at tag 1, so only the type chosen by
    /// the receiver tells them apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EndHuangJinWarReasonNtf")]
    public class EndHuangJinWarReasonNtf : IExtensible
    {
        private int _err_no;
        private IExtension extensionObject;

        public EndHuangJinWarReasonNtf() { }

        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get => _err_no;
            set => _err_no = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// cur_step is tag 1 here but tag 6 in HuangJinPanleDataAck, so step updates must be decoded
    /// with this type. Decoded as that class, a cur_step of 4 would read as today_use_count 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateHuangJinWarStep")]
    public class UpdateHuangJinWarStep : IExtensible
    {
        private int _cur_step;
        private int _cur_step_queue_index;
        /// <summary>
        /// Stored as long, so the varint may use up to ten bytes; zero is not written.
        /// </summary>
        private long _watch_cur_step_remainder_second;
        private IExtension extensionObject;

        public UpdateHuangJinWarStep() { }

        [ProtoMember(1, IsRequired = false, Name = @"cur_step", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_step
        {
            get => _cur_step;
            set => _cur_step = value;
        }

        [ProtoMember(2, IsRequired = false, Name = @"cur_step_queue_index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_step_queue_index
        {
            get => _cur_step_queue_index;
            set => _cur_step_queue_index = value;
        }

        /// <summary>
        /// Same tag number as HuangJinPanleDataAck's cur_last_jiesuo tag 3? No: here tag 3 holds
        /// the remaining seconds, whereas in that class tag 3 is today_buy_count and the remaining
        /// seconds sit at tag 8.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"watch_cur_step_remainder_second", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long watch_cur_step_remainder_second
        {
            get => _watch_cur_step_remainder_second;
            set => _watch_cur_step_remainder_second = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Combines use and buy counts, step position, remaining seconds, a war log and an end reason
    /// under tags 1 to 11. Each zero scalar is omitted, so a default-constructed instance encodes
    /// only the warlogs entries it holds.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HuangJinPanleDataAck")]
    public class HuangJinPanleDataAck : IExtensible
    {
        private int _today_use_count;
        private int _max_today_use_count;
        private int _today_buy_count;
        private int _max_today_buy_count;
        private int _cur_last_jiesuo;
        private int _cur_step;
        private int _cur_step_queue_index;
        private long _watch_cur_step_remainder_second;
        private int _end_war_reason;
        private int _cur_step_fail_count;
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and never null. Entries decoded into an instance that already holds logs are
        /// appended after the existing ones.
        /// </summary>
        private readonly System.Collections.Generic.List<ThisTimeHuangJinWar> _warlogs = new System.Collections.Generic.List<ThisTimeHuangJinWar>();
        
        public HuangJinPanleDataAck() { }

        [ProtoMember(1, IsRequired = false, Name = @"today_use_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int today_use_count
        {
            get => _today_use_count;
            set => _today_use_count = value;
        }

        [ProtoMember(2, IsRequired = false, Name = @"max_today_use_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int max_today_use_count
        {
            get => _max_today_use_count;
            set => _max_today_use_count = value;
        }

        [ProtoMember(3, IsRequired = false, Name = @"today_buy_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int today_buy_count
        {
            get => _today_buy_count;
            set => _today_buy_count = value;
        }

        [ProtoMember(4, IsRequired = false, Name = @"max_today_buy_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int max_today_buy_count
        {
            get => _max_today_buy_count;
            set => _max_today_buy_count = value;
        }

        [ProtoMember(5, IsRequired = false, Name = @"cur_last_jiesuo", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_last_jiesuo
        {
            get => _cur_last_jiesuo;
            set => _cur_last_jiesuo = value;
        }

        [ProtoMember(6, IsRequired = false, Name = @"cur_step", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_step
        {
            get => _cur_step;
            set => _cur_step = value;
        }

        [ProtoMember(7, IsRequired = false, Name = @"cur_step_queue_index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_step_queue_index
        {
            get => _cur_step_queue_index;
            set => _cur_step_queue_index = value;
        }

        [ProtoMember(8, IsRequired = false, Name = @"watch_cur_step_remainder_second", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long watch_cur_step_remainder_second
        {
            get => _watch_cur_step_remainder_second;
            set => _watch_cur_step_remainder_second = value;
        }

        /// <summary>
        /// Tag 9 sits between scalar tags. The decoder matches by number, so entries may arrive
        /// interleaved with other fields and are still appended in arrival order.
        /// </summary>
        [ProtoMember(9, Name = @"warlogs", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<ThisTimeHuangJinWar> warlogs => _warlogs;

        /// <summary>
        /// A plain int at tag 10, where 0 is omitted on write and read back as 0.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"end_war_reason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int end_war_reason
        {
            get => _end_war_reason;
            set => _end_war_reason = value;
        }

        /// <summary>
        /// Tag 11 is the highest tag in this message; a tag above it from a peer goes to the
        /// extension object.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = @"cur_step_fail_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cur_step_fail_count
        {
            get => _cur_step_fail_count;
            set => _cur_step_fail_count = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// step is uint here, while ThisTimeHuangJinWar.step is int. For 0 through int.MaxValue both
    /// produce the same varint bytes; for example, step 5 is written as 0x08 0x05.
    /// </summary>
    [Serializable, ProtoContract(Name = @"KaiShiHuangJinLianPoReq")]
    public class KaiShiHuangJinLianPoReq : IExtensible
    {
        private uint _step;
        private int _opt;
        private IExtension extensionObject;

        public KaiShiHuangJinLianPoReq() { }

        [ProtoMember(1, IsRequired = false, Name = @"step", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint step
        {
            get => _step;
            set => _step = value;
        }

        /// <summary>
        /// Tag 2 int; an opt of 0 is not written, so it is indistinguishable from a request that
        /// leaves opt unset.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"opt", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int opt
        {
            get => _opt;
            set => _opt = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single int err_no at tag 1, the same layout as the other acks in this file that carry only a
    /// result code.
    /// </summary>
    [Serializable, ProtoContract(Name = @"KaiShiHuangJinLianPoAck")]
    public class KaiShiHuangJinLianPoAck : IExtensible
    {
        private int _err_no;
        private IExtension extensionObject;

        public KaiShiHuangJinLianPoAck() { }

        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get => _err_no;
            set => _err_no = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No declared tags, so the encoded message is empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ZhongZhiHuangJinLianPoReq")]
    public class ZhongZhiHuangJinLianPoReq : IExtensible
    {
        private IExtension extensionObject;

        public ZhongZhiHuangJinLianPoReq() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single int err_no at tag 1; a zero result encodes to an empty payload.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ZhongZhiHuangJinLianPoAck")]
    public class ZhongZhiHuangJinLianPoAck : IExtensible
    {
        private int _err_no;
        private IExtension extensionObject;

        public ZhongZhiHuangJinLianPoAck() { }

        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get => _err_no;
            set => _err_no = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No declared tags, so any bytes decoded into it are kept only in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LingQuHuangJinLianPoJiangLiReq")]
    public class LingQuHuangJinLianPoJiangLiReq : IExtensible
    {
        private IExtension extensionObject;

        public LingQuHuangJinLianPoJiangLiReq() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single int err_no at tag 1; a negative code takes ten bytes on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LingQuHuangJinLianPoJiangLiAck")]
    public class LingQuHuangJinLianPoJiangLiAck : IExtensible
    {
        private int _err_no;
        private IExtension extensionObject;

        public LingQuHuangJinLianPoJiangLiAck() { }

        [ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int err_no
        {
            get => _err_no;
            set => _err_no = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No declared tags, so the encoded message is empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PyLeiJiChongZhiAwardReq")]
    public class PyLeiJiChongZhiAwardReq : IExtensible
    {
        private IExtension extensionObject;

        public PyLeiJiChongZhiAwardReq() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// error_code at tag 1 as an int varint; zero is omitted on write and restored as 0 on read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PyLeiJiChongZhiAwardAck")]
    public class PyLeiJiChongZhiAwardAck : IExtensible
    {
        private int _error_code;
        private IExtension extensionObject;

        public PyLeiJiChongZhiAwardAck() { }

        [ProtoMember(1, IsRequired = false, Name = @"error_code", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_code
        {
            get => _error_code;
            set => _error_code = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No declared tags, so any payload decoded into it lands entirely in the extension object and
    /// is written back unchanged on re-encode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PyLeiJiChongZhiInfoReq")]
    public class PyLeiJiChongZhiInfoReq : IExtensible
    {
        private IExtension extensionObject;

        public PyLeiJiChongZhiInfoReq() { }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

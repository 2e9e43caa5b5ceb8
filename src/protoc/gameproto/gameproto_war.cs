/*
 * Defines protobuf-net message contracts for battle data and holds no logic of its own.
 * ReoprtWarLog nests two WarArmQueue sides, an ordered list of WarTurn entries and a WarResult.
 * Each WarTurn holds ArmAction entries, whose targets are ArmActionTarget records carrying
 * HPEffect lists. ShowWarArmQueue nests two ArmQueueData sides in the same way, each holding
 * ArmData entries. protobuf-net reads the ProtoMember attributes to map each property to a field
 * number and wire format, so peers must agree on the tag numbers, not the property names. Optional
 * scalars are skipped when they equal their DefaultValue, nested messages stay null when absent,
 * and repeated fields are getter-only lists filled by appending.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace protoc.gameproto
{
    /// <summary>
    /// One side's queue as held in ReoprtWarLog.our and enemy. It looks like ArmQueueData but is
    /// not wire-compatible with it: tag 3 is color here and a ulong main_arm there, and its list
    /// holds WarArm rather than ArmData.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="WarArmQueue")]
    public class WarArmQueue : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs this parameterless constructor to create an instance before reading
        /// fields into it. Each field starts at its initializer, which matches its DefaultValue, so
        /// a skipped default and an absent field read back the same.
        /// </summary>
        public WarArmQueue() {}
        
        private string _owner_name = "";
        /// <summary>
        /// DataFormat.Default on a string gives a length-delimited UTF-8 field under tag 1.
        /// protobuf-net skips it on write when the value equals the DefaultValue attribute.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="owner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string owner_name
        {
            get { return _owner_name; }
            set { _owner_name = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 2. A value of 0 equals the default and is not sent, so a
        /// receiver cannot tell an explicit 0 from an absent field.
        /// </summary>
        private uint _zhen_xing = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="zhen_xing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint zhen_xing
        {
            get { return _zhen_xing; }
            set { _zhen_xing = value; }
        }
        /// <summary>
        /// Tag 3 is color in this contract but main_arm in ArmQueueData. Decoding bytes with the
        /// wrong one of the two classes would put one value into the other's property without any
        /// error.
        /// </summary>
        private uint _color = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint color
        {
            get { return _color; }
            set { _color = value; }
        }
        /// <summary>
        /// Held as a uint, so at most 4294967295. ArmQueueData.main_arm is a ulong, the same type
        /// as ArmData.id, so values cannot be copied between the two without a range check.
        /// </summary>
        private uint _main_arm = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="main_arm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint main_arm
        {
            get { return _main_arm; }
            set { _main_arm = value; }
        }
        /// <summary>
        /// Repeated field 5 without IsPacked: each WarArm is written as its own length-delimited
        /// entry in list order, and an empty list writes nothing. The field is readonly and has no
        /// setter, so protobuf-net adds decoded items to this existing list. Merging into an object
        /// that already holds items appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WarArm> _arm_queue = new global::System.Collections.Generic.List<WarArm>();
        [global::ProtoBuf.ProtoMember(5, Name="arm_queue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarArm> arm_queue
        {
            get { return _arm_queue; }
        }
  
        /// <summary>
        /// ulong varint at tag 6. A large value such as 2^63 needs 10 bytes on the wire, while 0 is
        /// omitted entirely.
        /// </summary>
        private ulong _owner_id = default(ulong);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong owner_id
        {
            get { return _owner_id; }
            set { _owner_id = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 7. It follows the same default-skipping rule as the other
        /// scalars.
        /// </summary>
        private uint _head_id = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="head_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint head_id
        {
            get { return _head_id; }
            set { _head_id = value; }
        }
        /// <summary>
        /// Signed int with TwosComplement encoding: a negative value is sign-extended to 64 bits
        /// before varint encoding. For example, -1 costs 10 bytes while 1 costs one.
        /// </summary>
        private int _battle_hurt_buffer = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="battle_hurt_buffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_hurt_buffer
        {
            get { return _battle_hurt_buffer; }
            set { _battle_hurt_buffer = value; }
        }
        /// <summary>
        /// Encoded the same way as battle_hurt_buffer but under tag 9. 0 is the default and is not
        /// written.
        /// </summary>
        private int _battle_score_buffer = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="battle_score_buffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_score_buffer
        {
            get { return _battle_score_buffer; }
            set { _battle_score_buffer = value; }
        }
        /// <summary>
        /// Stores any fields the reader did not recognise, such as tags above 9 from a peer with a
        /// wider contract. protobuf-net writes them back out on serialization, so reading and
        /// re-sending the message keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member called by protobuf-net. With createIfMissing false it
        /// returns whatever extensionObject holds, which can be null if nothing unknown was read.
        /// With true it allocates storage and assigns it through the ref parameter.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Pairs a GOODS_EFFECT with a signed amount. ArmAction.hp_change and ArmActionTarget.hp_change
    /// both hold lists of these.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="HPEffect")]
    public class HPEffect : global::ProtoBuf.IExtensible
    {
        public HPEffect() {}
        
        /// <summary>
        /// Starts at GOODS_EFFECT.e_no_goods_effect, the declared default, so that value is not
        /// written and an absent field 1 reads back as it. Enum values are sent as varints of their
        /// numeric value.
        /// </summary>
        private GOODS_EFFECT _eid = GOODS_EFFECT.e_no_goods_effect;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GOODS_EFFECT.e_no_goods_effect)]
        public GOODS_EFFECT eid
        {
            get { return _eid; }
            set { _eid = value; }
        }
        /// <summary>
        /// Signed, so it can carry negative amounts. Under TwosComplement a value such as -50 takes
        /// 10 bytes, while a small positive value takes one.
        /// </summary>
        private int _changehp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="changehp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int changehp
        {
            get { return _changehp; }
            set { _changehp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One target record. ArmAction.targets holds these nested inside an action, and
    /// WarTurn.after_actions holds them without an enclosing ArmAction. Tags differ from ArmAction
    /// for similar names (states is 2 here and 5 there), so the two classes cannot decode each
    /// other's bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ArmActionTarget")]
    public class ArmActionTarget : global::ProtoBuf.IExtensible
    {
        public ArmActionTarget() {}
        
        /// <summary>
        /// Signed int at tag 1, the same tag and type as ArmAction.actor. 0 is indistinguishable
        /// from absent.
        /// </summary>
        private int _actor = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="actor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int actor
        {
            get { return _actor; }
            set { _actor = value; }
        }
        /// <summary>
        /// Repeated enum list without IsPacked, so each WAR_STATE is written as a separate tag-2
        /// varint. Being a List, it keeps duplicates and order exactly as added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WAR_STATE> _states = new global::System.Collections.Generic.List<WAR_STATE>();
        [global::ProtoBuf.ProtoMember(2, Name="states", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<WAR_STATE> states
        {
            get { return _states; }
        }
  
        /// <summary>
        /// Each HPEffect is a nested length-delimited message under tag 3. An empty list sends
        /// nothing, and the receiver then sees an empty list rather than null, because the field is
        /// initialized here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HPEffect> _hp_change = new global::System.Collections.Generic.List<HPEffect>();
        [global::ProtoBuf.ProtoMember(3, Name="hp_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HPEffect> hp_change
        {
            get { return _hp_change; }
        }
  
        /// <summary>
        /// Defaults to HIT_KIND.e_no_hit_kind, which is omitted on write. Any other value is sent
        /// under tag 4.
        /// </summary>
        private HIT_KIND _hit_kind = HIT_KIND.e_no_hit_kind;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="hit_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(HIT_KIND.e_no_hit_kind)]
        public HIT_KIND hit_kind
        {
            get { return _hit_kind; }
            set { _hit_kind = value; }
        }
        /// <summary>
        /// Repeated GOODS_EFFECT values under tag 5. This list is separate from the eid inside each
        /// HPEffect, so the same enum value can appear both here and in hp_change.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GOODS_EFFECT> _goods_effect = new global::System.Collections.Generic.List<GOODS_EFFECT>();
        [global::ProtoBuf.ProtoMember(5, Name="goods_effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GOODS_EFFECT> goods_effect
        {
            get { return _goods_effect; }
        }
  
        /// <summary>
        /// Repeated BASE_PRO_EFFECT values under tag 6, with one varint entry per element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BASE_PRO_EFFECT> _effects = new global::System.Collections.Generic.List<BASE_PRO_EFFECT>();
        [global::ProtoBuf.ProtoMember(6, Name="effects", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<BASE_PRO_EFFECT> effects
        {
            get { return _effects; }
        }
  
        /// <summary>
        /// Signed int at tag 7, the same tag number ArmAction uses for its own skill_id.
        /// </summary>
        private int _skill_id = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        /// <summary>
        /// Repeated int under tag 8, one varint per element. Each negative entry would cost 10
        /// bytes, as with the other TwosComplement ints.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _passive_skill_id = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name="passive_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> passive_skill_id
        {
            get { return _passive_skill_id; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One action within a WarTurn. It holds actor, a WAR_ACTION in cp, the signed ints x and y,
    /// action-level lists of states, HP changes, goods effects, effects and passive skills, and the
    /// ArmActionTarget entries it lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ArmAction")]
    public class ArmAction : global::ProtoBuf.IExtensible
    {
        public ArmAction() {}
        
        private int _actor = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="actor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int actor
        {
            get { return _actor; }
            set { _actor = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue are both e_mei_you_gongji and must stay equal. If
        /// they differed, a value equal to the DefaultValue would be skipped on write, and the
        /// reader would then get the initializer instead.
        /// </summary>
        private WAR_ACTION _cp = WAR_ACTION.e_mei_you_gongji;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="cp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(WAR_ACTION.e_mei_you_gongji)]
        public WAR_ACTION cp
        {
            get { return _cp; }
            set { _cp = value; }
        }
        /// <summary>
        /// Signed int at tag 3, with 0 omitted on write. A negative value is sent as a 10-byte
        /// varint.
        /// </summary>
        private int _x = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        /// <summary>
        /// Tag 4, encoded exactly like x. Setting one of x or y never affects the other.
        /// </summary>
        private int _y = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        /// <summary>
        /// Tag 5 here versus tag 2 in ArmActionTarget. Each WAR_STATE is written as its own
        /// unpacked varint entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WAR_STATE> _states = new global::System.Collections.Generic.List<WAR_STATE>();
        [global::ProtoBuf.ProtoMember(5, Name="states", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<WAR_STATE> states
        {
            get { return _states; }
        }

        /// <summary>
        /// Nested HPEffect messages under tag 6. These belong to the action itself, apart from the
        /// hp_change lists inside each entry of targets.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HPEffect> _hp_change = new global::System.Collections.Generic.List<HPEffect>();
        [global::ProtoBuf.ProtoMember(6, Name="hp_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HPEffect> hp_change
        {
            get { return _hp_change; }
        }
  
        /// <summary>
        /// Signed int under tag 7. A value of 0 is not written and reads back as 0.
        /// </summary>
        private int _skill_id = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        /// <summary>
        /// GOODS_EFFECT list under tag 8, written unpacked in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GOODS_EFFECT> _goods_effect = new global::System.Collections.Generic.List<GOODS_EFFECT>();
        [global::ProtoBuf.ProtoMember(8, Name="goods_effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<GOODS_EFFECT> goods_effect
        {
            get { return _goods_effect; }
        }
  
        /// <summary>
        /// ArmActionTarget messages under tag 9, each carrying its own states, hp_change, effects
        /// and skill fields, independent of the action-level lists. Serialization writes them in
        /// list order, and decoding appends them in the order read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmActionTarget> _targets = new global::System.Collections.Generic.List<ArmActionTarget>();
        [global::ProtoBuf.ProtoMember(9, Name="targets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmActionTarget> targets
        {
            get { return _targets; }
        }
  
        /// <summary>
        /// BASE_PRO_EFFECT list under tag 10, with one varint entry per element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BASE_PRO_EFFECT> _effects = new global::System.Collections.Generic.List<BASE_PRO_EFFECT>();
        [global::ProtoBuf.ProtoMember(10, Name="effects", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<BASE_PRO_EFFECT> effects
        {
            get { return _effects; }
        }
  
        /// <summary>
        /// Signed int list under tag 11. It holds the same kind of data as
        /// ArmActionTarget.passive_skill_id, which uses tag 8.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _passive_skill_id = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(11, Name="passive_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> passive_skill_id
        {
            get { return _passive_skill_id; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Groups the ArmAction entries of one turn with ArmActionTarget entries that have no enclosing
    /// action. ReoprtWarLog.turns holds these in the order they were added.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="WarTurn")]
    public class WarTurn : global::ProtoBuf.IExtensible
    {
        public WarTurn() {}
        
        /// <summary>
        /// Tag 1. The list order is the order written and read back, and nothing here sorts or
        /// removes duplicates.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmAction> _actions = new global::System.Collections.Generic.List<ArmAction>();
        [global::ProtoBuf.ProtoMember(1, Name="actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmAction> actions
        {
            get { return _actions; }
        }
  
        /// <summary>
        /// Tag 2 holds bare ArmActionTarget records. They have no cp, x or y, and their actor field
        /// is the only participant reference they carry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmActionTarget> _after_actions = new global::System.Collections.Generic.List<ArmActionTarget>();
        [global::ProtoBuf.ProtoMember(2, Name="after_actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmActionTarget> after_actions
        {
            get { return _after_actions; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries a WAR_RESULT_REASON, a winner name and id, and a list of WarAwardItem entries.
    /// ReoprtWarLog.result holds one of these.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="WarResult")]
    public class WarResult : global::ProtoBuf.IExtensible
    {
        public WarResult() {}
        
        /// <summary>
        /// Defaults to e_ji_tui_zhu_shuai, so that reason is not written and a message without
        /// field 1 reads back as it. A receiver cannot tell that reason apart from an absent one.
        /// </summary>
        private WAR_RESULT_REASON _result = WAR_RESULT_REASON.e_ji_tui_zhu_shuai;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(WAR_RESULT_REASON.e_ji_tui_zhu_shuai)]
        public WAR_RESULT_REASON result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Length-delimited string under tag 2. It is skipped when it equals the DefaultValue.
        /// </summary>
        private string _winner = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="winner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string winner
        {
            get { return _winner; }
            set { _winner = value; }
        }
        /// <summary>
        /// WarAwardItem messages under tag 3, appended to this readonly list on decode. An empty
        /// list sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WarAwardItem> _award = new global::System.Collections.Generic.List<WarAwardItem>();
        [global::ProtoBuf.ProtoMember(3, Name="award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarAwardItem> award
        {
            get { return _award; }
        }
  
        /// <summary>
        /// ulong at tag 4. winner and winner_id are written independently, and nothing in this
        /// class keeps the two consistent.
        /// </summary>
        private ulong _winner_id = default(ulong);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="winner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong winner_id
        {
            get { return _winner_id; }
            set { _winner_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Top-level record of one battle: weather, scene, the two WarArmQueue sides, the ordered
    /// WarTurn list, a WarResult and war_kind. Serializing it walks the whole tree, so its size
    /// grows with turns times actions times targets.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReoprtWarLog")]
    public class ReoprtWarLog : global::ProtoBuf.IExtensible
    {
        public ReoprtWarLog() {}
        
        /// <summary>
        /// Defaults to E_WEATHER.e_sun, which is not written. A log without field 1 reads back as
        /// e_sun.
        /// </summary>
        private E_WEATHER _weather = E_WEATHER.e_sun;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="weather", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(E_WEATHER.e_sun)]
        public E_WEATHER weather
        {
            get { return _weather; }
            set { _weather = value; }
        }
        /// <summary>
        /// Unsigned scene value at tag 2. 0 is omitted on write.
        /// </summary>
        private uint _scene = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="scene", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint scene
        {
            get { return _scene; }
            set { _scene = value; }
        }
        /// <summary>
        /// Nested message at tag 3. A null value is not written, and a log without this field reads
        /// back with our still null, so readers must check it before use.
        /// </summary>
        private WarArmQueue _our = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="our", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WarArmQueue our
        {
            get { return _our; }
            set { _our = value; }
        }
        /// <summary>
        /// Tag 4 with the same null behaviour as our. Both sides use the WarArmQueue contract.
        /// </summary>
        private WarArmQueue _enemy = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WarArmQueue enemy
        {
            get { return _enemy; }
            set { _enemy = value; }
        }
        /// <summary>
        /// WarTurn messages under tag 5 in list order. A log with no turns sends nothing here and
        /// decodes to an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WarTurn> _turns = new global::System.Collections.Generic.List<WarTurn>();
        [global::ProtoBuf.ProtoMember(5, Name="turns", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarTurn> turns
        {
            get { return _turns; }
        }
  
        /// <summary>
        /// Nested WarResult at tag 6. It is null unless set or present in the decoded bytes.
        /// </summary>
        private WarResult _result = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WarResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Tag 7 here, while ShowWarArmQueue, StartWarReq and StartWarAck keep the same E_WAR_TYPE
        /// under tag 1 as war_type. All four default to e_Exercise.
        /// </summary>
        private E_WAR_TYPE _war_kind = E_WAR_TYPE.e_Exercise;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="war_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(E_WAR_TYPE.e_Exercise)]
        public E_WAR_TYPE war_kind
        {
            get { return _war_kind; }
            set { _war_kind = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One entry of ArmQueueData.arms. Every field is unsigned, and id is the only 64-bit one.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ArmData")]
    public class ArmData : global::ProtoBuf.IExtensible
    {
        public ArmData() {}
        
        /// <summary>
        /// ulong at tag 1, the same type as ArmQueueData.main_arm.
        /// </summary>
        private ulong _id = default(ulong);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 2. 0 is not sent.
        /// </summary>
        private uint _card_id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }
        /// <summary>
        /// Unsigned and set independently of max_binglizhi. Nothing in this class keeps it at or
        /// below that value.
        /// </summary>
        private uint _binglizhi = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint binglizhi
        {
            get { return _binglizhi; }
            set { _binglizhi = value; }
        }
        /// <summary>
        /// Tag 4. Since both values are uints, a difference taken as max_binglizhi minus binglizhi
        /// wraps around instead of going negative if the current value is larger.
        /// </summary>
        private uint _max_binglizhi = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="max_binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max_binglizhi
        {
            get { return _max_binglizhi; }
            set { _max_binglizhi = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 5, skipped on write when 0.
        /// </summary>
        private uint _item_id = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 6, skipped on write when 0.
        /// </summary>
        private uint _level = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 7, skipped on write when 0.
        /// </summary>
        private uint _xin = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="xin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint xin
        {
            get { return _xin; }
            set { _xin = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One side's queue as held in ShowWarArmQueue.our and enemy. It shares tags 1 and 2 with
    /// WarArmQueue but differs from tag 3 on, so bytes of one cannot be decoded as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ArmQueueData")]
    public class ArmQueueData : global::ProtoBuf.IExtensible
    {
        public ArmQueueData() {}
        
        private string _owner_name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="owner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string owner_name
        {
            get { return _owner_name; }
            set { _owner_name = value; }
        }
        private uint _zhen_xing = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="zhen_xing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint zhen_xing
        {
            get { return _zhen_xing; }
            set { _zhen_xing = value; }
        }
        /// <summary>
        /// ulong at tag 3, the same width as ArmData.id. WarArmQueue keeps main_arm as a uint under
        /// tag 4.
        /// </summary>
        private ulong _main_arm = default(ulong);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="main_arm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong main_arm
        {
            get { return _main_arm; }
            set { _main_arm = value; }
        }
        /// <summary>
        /// ArmData messages under tag 4. The readonly list is appended to on decode, and an empty
        /// list sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmData> _arms = new global::System.Collections.Generic.List<ArmData>();
        [global::ProtoBuf.ProtoMember(4, Name="arms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmData> arms
        {
            get { return _arms; }
        }
  
        /// <summary>
        /// Unsigned varint under tag 5, omitted when 0.
        /// </summary>
        private uint _queue_index = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="queue_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint queue_index
        {
            get { return _queue_index; }
            set { _queue_index = value; }
        }
        /// <summary>
        /// Signed int at tag 6, so a negative title value takes 10 bytes on the wire.
        /// </summary>
        private int _arm_title = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="arm_title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int arm_title
        {
            get { return _arm_title; }
            set { _arm_title = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Pairs two ArmQueueData sides with war_type, scene_id and weather, plus return_1 and
    /// return_2. StartWarReq also has return_1 and return_2, but under tags 2 and 3 instead of 6
    /// and 7.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ShowWarArmQueue")]
    public class ShowWarArmQueue : global::ProtoBuf.IExtensible
    {
        public ShowWarArmQueue() {}
        
        /// <summary>
        /// Tag 1, defaulting to e_Exercise. A message for that type does not carry this field at
        /// all.
        /// </summary>
        private E_WAR_TYPE _war_type = E_WAR_TYPE.e_Exercise;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="war_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(E_WAR_TYPE.e_Exercise)]
        public E_WAR_TYPE war_type
        {
            get { return _war_type; }
            set { _war_type = value; }
        }
        /// <summary>
        /// Tag 2 here, whereas ReoprtWarLog calls its equivalent field scene and places it at tag 2
        /// as well.
        /// </summary>
        private uint _scene_id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        /// <summary>
        /// Defaults to E_WEATHER.e_sun and is omitted when it has that value.
        /// </summary>
        private E_WEATHER _weather = E_WEATHER.e_sun;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="weather", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(E_WEATHER.e_sun)]
        public E_WEATHER weather
        {
            get { return _weather; }
            set { _weather = value; }
        }
        /// <summary>
        /// Nested ArmQueueData at tag 4. It stays null when absent, so readers must check it.
        /// </summary>
        private ArmQueueData _our = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="our", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ArmQueueData our
        {
            get { return _our; }
            set { _our = value; }
        }
        /// <summary>
        /// Tag 5 with the same null behaviour as our.
        /// </summary>
        private ArmQueueData _enemy = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="enemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ArmQueueData enemy
        {
            get { return _enemy; }
            set { _enemy = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 6, omitted when 0.
        /// </summary>
        private uint _return_1 = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="return_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint return_1
        {
            get { return _return_1; }
            set { _return_1 = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 7, omitted when 0.
        /// </summary>
        private uint _return_2 = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="return_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint return_2
        {
            get { return _return_2; }
            set { _return_2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries war_type, return_1 and return_2. With every field at its default (e_Exercise, 0 and
    /// 0), the message serializes to zero bytes and decodes back to the same values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StartWarReq")]
    public class StartWarReq : global::ProtoBuf.IExtensible
    {
        public StartWarReq() {}
        
        /// <summary>
        /// Tag 1, matching the tag and default of StartWarAck.war_type.
        /// </summary>
        private E_WAR_TYPE _war_type = E_WAR_TYPE.e_Exercise;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="war_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(E_WAR_TYPE.e_Exercise)]
        public E_WAR_TYPE war_type
        {
            get { return _war_type; }
            set { _war_type = value; }
        }
        /// <summary>
        /// Tag 2 here but tag 6 in ShowWarArmQueue. Values copied between the two types must go
        /// through the properties, not raw bytes.
        /// </summary>
        private uint _return_1 = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="return_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint return_1
        {
            get { return _return_1; }
            set { _return_1 = value; }
        }
        /// <summary>
        /// Tag 3 here but tag 7 in ShowWarArmQueue.
        /// </summary>
        private uint _return_2 = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="return_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint return_2
        {
            get { return _return_2; }
            set { _return_2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Carries war_type and a signed err_no. Nothing else travels with it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="StartWarAck")]
    public class StartWarAck : global::ProtoBuf.IExtensible
    {
        public StartWarAck() {}
        
        private E_WAR_TYPE _war_type = E_WAR_TYPE.e_Exercise;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="war_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(E_WAR_TYPE.e_Exercise)]
        public E_WAR_TYPE war_type
        {
            get { return _war_type; }
            set { _war_type = value; }
        }
        /// <summary>
        /// Signed int at tag 2, where 0 equals the default and is not written. For example, with
        /// err_no 0 and war_type e_Exercise the message is empty on the wire, while a negative
        /// err_no such as -1 adds 11 bytes: one for the tag and ten for the varint.
        /// </summary>
        private int _err_no = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int err_no
        {
            get { return _err_no; }
            set { _err_no = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Holds a single signed id under tag 1. With id 0 it serializes to zero bytes, and an empty
    /// payload decodes back to id 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PlayerTalkToNPC")]
    public class PlayerTalkToNPC : global::ProtoBuf.IExtensible
    {
        public PlayerTalkToNPC() {}
        
        /// <summary>
        /// Signed int, so a negative id is sent as a 10-byte varint rather than a short one.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

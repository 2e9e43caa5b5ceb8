/*
 * Defines protocol buffer contracts, serialized with protobuf-net, for request, reply and
 * notification messages about arms, goods splitting and merging, VIP level, a cost value, and an
 * exercise ranking with its logs and awards. Each class only holds data: the numbered ProtoMember
 * attributes fix the field tags on the wire, and the serializer writes only members whose values
 * differ from their declared defaults. Several reply types repeat the identifiers of the matching
 * request and add an err_no field. The exercise types nest: GetExerciseRankAck holds a list of
 * ExerciseRandRecord, ExerciseLog holds two MsgNodePlayerIDName values, and the two log
 * notifications carry ExerciseLog. Every class implements IExtensible and keeps unknown fields in
 * a per-instance store, so they survive when a message is read and written again.
 */
namespace protoc.gameproto {

    using System.Collections.Generic;

#region Outer Messages
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"BuyArmInExchangeAck")]
	public partial class BuyArmInExchangeAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// protobuf-net calls this public parameterless constructor to create an instance before it
		/// fills members from the stream, so any added constructor with parameters must keep this
		/// one alongside it.
		/// </summary>
		public BuyArmInExchangeAck() {} 
		
		/// <summary>
		/// The backing field starts at 0, which matches the DefaultValue below. protobuf-net omits
		/// a member equal to its default, so an arm_id of 0 is never written, and a reader that
		/// finds no field 1 keeps this initial 0.
		/// </summary>
		private ulong _arm_id = default(ulong);
		/// <summary>
		/// Tag 1 with TwosComplement writes a plain varint: key byte (1&lt;&lt;3)|0 = 0x08, then
		/// the value in 7-bit groups, so arm_id 300 becomes 0x08 0xAC 0x02. Renumbering the tag
		/// breaks compatibility with any peer that still uses 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong arm_id {
			// The getter and setter pass straight through to the field with no checks, so any
			// ulong value is accepted.
			get { return _arm_id; }
			set { _arm_id = value; }
		}

		private int _err_no = default(int);
		/// <summary>
		/// err_no on tag 2 has key 0x10. TwosComplement sign-extends a negative int to 64 bits, so
		/// err_no = -1 costs ten value bytes while 1 costs one byte. A value of 0 is not written
		/// because it equals the default.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int err_no {
			get { return _err_no; }
			set { _err_no = value; }
		}

		/// <summary>
		/// Holds fields read from the stream whose tags this class does not declare, so unknown
		/// data is written back out when the message is reserialized. It stays null until something
		/// asks for it to be created.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Delegates to Extensible.GetExtensionObject. That call returns the existing store,
		/// creates one in the ref field when createIfMissing is true, or returns null when none
		/// exists and creation was not requested.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PutArmOffSellReq")]
	public partial class PutArmOffSellReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Request carrying only an arm id. With arm_id at 0 the message serializes to zero bytes,
		/// because its single member equals its default.
		/// </summary>
		public PutArmOffSellReq() {} 
		
		private ulong _arm_id = default(ulong);
		/// <summary>
		/// Uses the same tag and encoding as arm_id in BuyArmInExchangeAck and PutArmOffSellAck.
		/// Bytes of this request therefore parse as either ack, with err_no left at 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong arm_id {
			get { return _arm_id; }
			set { _arm_id = value; }
		}

		/// <summary>
		/// The unknown-field store belongs to this instance alone and is not shared with other
		/// messages.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"PutArmOffSellAck")]
	public partial class PutArmOffSellAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Matches BuyArmInExchangeAck tag for tag (arm_id at 1, err_no at 2), so the same bytes
		/// decode identically into either type.
		/// </summary>
		public PutArmOffSellAck() {} 
		
		private ulong _arm_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong arm_id {
			get { return _arm_id; }
			set { _arm_id = value; }
		}

		/// <summary>
		/// A nonzero err_no is written under key 0x10. A zero value leaves the field off the wire,
		/// so a receiver cannot tell an explicit 0 from an absent field.
		/// </summary>
		private int _err_no = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int err_no {
			get { return _err_no; }
			set { _err_no = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"TradeGoodsNpSortReq")]
	public partial class TradeGoodsNpSortReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Declares no fields. An instance serializes to an empty payload unless its extension
		/// store holds unknown fields kept from an earlier read, which are then written back.
		/// </summary>
		public TradeGoodsNpSortReq() {} 
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"SplitGoodsReq")]
	public partial class SplitGoodsReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds three independent optional fields. Any field left at 0 is dropped from the output,
		/// so a request with only goods_id set encodes just key 0x08 and one varint.
		/// </summary>
		public SplitGoodsReq() {} 
		
		private ulong _goods_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong goods_id {
			get { return _goods_id; }
			set { _goods_id = value; }
		}

		/// <summary>
		/// kind sits on tag 2 here and in SplitGoodsAck, but on tag 3 in MergeGoodsReq and
		/// MergeGoodsAck. The tag for kind therefore has to be taken from each contract separately.
		/// </summary>
		private uint _kind = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint kind {
			get { return _kind; }
			set { _kind = value; }
		}

		private uint _split_number = default(uint);
		/// <summary>
		/// A uint under TwosComplement is a varint of at most five bytes. split_number 5 encodes as
		/// key 0x18 followed by 0x05.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"split_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint split_number {
			get { return _split_number; }
			set { _split_number = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"SplitGoodsAck")]
	public partial class SplitGoodsAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Tags 1 and 2 repeat the request's goods_id and kind. Tag 3, however, is err_no here and
		/// split_number in SplitGoodsReq, so request bytes parsed as this type would put
		/// split_number into err_no.
		/// </summary>
		public SplitGoodsAck() {} 
		
		private ulong _goods_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong goods_id {
			get { return _goods_id; }
			set { _goods_id = value; }
		}

		private uint _kind = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint kind {
			get { return _kind; }
			set { _kind = value; }
		}

		/// <summary>
		/// The key for this tag 3 varint is 0x18. As with the other err_no fields, a negative code
		/// takes ten value bytes.
		/// </summary>
		private int _err_no = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int err_no {
			get { return _err_no; }
			set { _err_no = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"MergeGoodsReq")]
	public partial class MergeGoodsReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Names two goods by id plus a kind. Both ids are plain ulong varints, and an id of 0
		/// looks the same on the wire as an omitted one.
		/// </summary>
		public MergeGoodsReq() {} 
		
		/// <summary>
		/// dest_goods_id uses tag 1 (key 0x08) and src_goods_id uses tag 2 (key 0x10). Swapping the
		/// numbers would swap the two ids for any peer using the current numbering.
		/// </summary>
		private ulong _dest_goods_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dest_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong dest_goods_id {
			get { return _dest_goods_id; }
			set { _dest_goods_id = value; }
		}

		private ulong _src_goods_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"src_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong src_goods_id {
			get { return _src_goods_id; }
			set { _src_goods_id = value; }
		}

		/// <summary>
		/// kind is tag 3 here, key 0x18.
		/// </summary>
		private uint _kind = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint kind {
			get { return _kind; }
			set { _kind = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"MergeGoodsAck")]
	public partial class MergeGoodsAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Repeats the request's tags 1 to 3 unchanged and adds err_no on tag 4. MergeGoodsReq
		/// bytes therefore parse into this type with err_no left at 0.
		/// </summary>
		public MergeGoodsAck() {} 
		
		private ulong _dest_goods_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dest_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong dest_goods_id {
			get { return _dest_goods_id; }
			set { _dest_goods_id = value; }
		}

		private ulong _src_goods_id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"src_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong src_goods_id {
			get { return _src_goods_id; }
			set { _src_goods_id = value; }
		}

		private uint _kind = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint kind {
			get { return _kind; }
			set { _kind = value; }
		}

		/// <summary>
		/// The tag 4 varint key is 0x20.
		/// </summary>
		private int _err_no = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int err_no {
			get { return _err_no; }
			set { _err_no = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateVIPLevel")]
	public partial class UpdateVIPLevel : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries two unsigned counters and no error field. Both default to 0 and are omitted when
		/// 0.
		/// </summary>
		public UpdateVIPLevel() {} 
		
		/// <summary>
		/// The setter accepts any uint, so this type enforces no range for vip_level.
		/// </summary>
		private uint _vip_level = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint vip_level {
			get { return _vip_level; }
			set { _vip_level = value; }
		}

		/// <summary>
		/// lei_ji_chong_zhi is on tag 2 with key 0x10. As a uint varint, values up to 127 take one
		/// byte, and 128 takes two (0x80 0x01).
		/// </summary>
		private uint _lei_ji_chong_zhi = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"lei_ji_chong_zhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint lei_ji_chong_zhi {
			get { return _lei_ji_chong_zhi; }
			set { _lei_ji_chong_zhi = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateAddCost")]
	public partial class UpdateAddCost : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Its single member is the only one in these contracts written at a fixed width rather
		/// than as a varint.
		/// </summary>
		public UpdateAddCost() {} 
		
		private float _add_cost = default(float);
		/// <summary>
		/// FixedSize for a float writes the 32-bit IEEE value as four little-endian bytes after key
		/// 0x0D, which is (1&lt;&lt;3)|5. So add_cost 1.0f becomes 0x0D 0x00 0x00 0x80 0x3F, and a
		/// value of 0.0f equals the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"add_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float add_cost {
			get { return _add_cost; }
			set { _add_cost = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetExerciseRankReq")]
	public partial class GetExerciseRankReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Has no members, so its payload is empty apart from any retained unknown fields.
		/// </summary>
		public GetExerciseRankReq() {} 
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"ExerciseRandRecord")]
	public partial class ExerciseRandRecord : global::ProtoBuf.IExtensible {
		/// <summary>
		/// One row of GetExerciseRankAck.record. It mixes a signed idx, an unsigned id, a string
		/// and two uint counters.
		/// </summary>
		public ExerciseRandRecord() {} 
		
		/// <summary>
		/// idx is a signed int varint. A negative idx costs ten bytes, and idx 0 is not written, so
		/// 0 cannot be told apart from unset.
		/// </summary>
		private int _idx = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int idx {
			get { return _idx; }
			set { _idx = value; }
		}

		/// <summary>
		/// playerid is an unsigned 64-bit varint on tag 2 (key 0x10). Large ids up to
		/// ulong.MaxValue take ten bytes.
		/// </summary>
		private ulong _playerid = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong playerid {
			get { return _playerid; }
			set { _playerid = value; }
		}

		/// <summary>
		/// Initialized to string.Empty to match DefaultValue(""), so name is not null after
		/// construction and an empty name is omitted on write. If null is assigned, the field is
		/// skipped, and a reader gets the empty initial value.
		/// </summary>
		private string _name = string.Empty;
		/// <summary>
		/// Strings are length-delimited UTF-8: key 0x1A, which is (3&lt;&lt;3)|2, then a varint
		/// byte count, then the bytes. So name "abc" writes 0x1A 0x03 followed by three bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name {
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// exp is tag 4 here (key 0x20), but tag 2 in UpdateMyExerciseScoreNtf. Copying between the
		/// two must go by name.
		/// </summary>
		private uint _exp = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint exp {
			get { return _exp; }
			set { _exp = value; }
		}

		/// <summary>
		/// gold is on tag 5, key 0x28.
		/// </summary>
		private uint _gold = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint gold {
			get { return _gold; }
			set { _gold = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetExerciseRankAck")]
	public partial class GetExerciseRankAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds a single list and, unlike the other acks, carries no err_no.
		/// </summary>
		public GetExerciseRankAck() {} 
		
		/// <summary>
		/// The list is created once, is readonly and has no setter. protobuf-net fills it by adding
		/// elements, so deserializing into an instance that already holds records appends to them
		/// instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<protoc.gameproto.ExerciseRandRecord> _record = new global::System.Collections.Generic.List<protoc.gameproto.ExerciseRandRecord>();
		/// <summary>
		/// No IsRequired or DefaultValue applies to this repeated member. An empty list writes
		/// nothing, and each element is written in list order as its own key 0x0A, a length and
		/// that record's bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<protoc.gameproto.ExerciseRandRecord> record {
			// The getter hands out the live list, so callers add or clear records on it directly.
			get { return _record; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateMyExerciseScoreNtf")]
	public partial class UpdateMyExerciseScoreNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds five scalar values for one score update. All default to 0, and zero values are
		/// left off the wire.
		/// </summary>
		public UpdateMyExerciseScoreNtf() {} 
		
		/// <summary>
		/// idx has tag 1 and type int here, the same as in ExerciseRandRecord, so both types decode
		/// that field the same way.
		/// </summary>
		private int _idx = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int idx {
			get { return _idx; }
			set { _idx = value; }
		}

		private uint _exp = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint exp {
			get { return _exp; }
			set { _exp = value; }
		}

		/// <summary>
		/// cur_lian_sheng_cout (tag 3, key 0x18) and lian_sheng_count (tag 4, key 0x20) are
		/// separate fields. Setting one never affects the other.
		/// </summary>
		private uint _cur_lian_sheng_cout = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"cur_lian_sheng_cout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint cur_lian_sheng_cout {
			get { return _cur_lian_sheng_cout; }
			set { _cur_lian_sheng_cout = value; }
		}

		private uint _lian_sheng_count = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"lian_sheng_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint lian_sheng_count {
			get { return _lian_sheng_count; }
			set { _lian_sheng_count = value; }
		}

		/// <summary>
		/// zhong_jie is on tag 5, key 0x28, and is omitted when 0.
		/// </summary>
		private uint _zhong_jie = default(uint);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"zhong_jie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint zhong_jie {
			get { return _zhong_jie; }
			set { _zhong_jie = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateGetExerciseAwardNtf")]
	public partial class UpdateGetExerciseAwardNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Mixes a signed 64-bit value, two signed ints and a bool.
		/// </summary>
		public UpdateGetExerciseAwardNtf() {} 
		
		/// <summary>
		/// remaining_time is a long varint. Values up to 127 take one byte, but any negative value
		/// takes ten, because TwosComplement does not use zigzag encoding.
		/// </summary>
		private long _remaining_time = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"remaining_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		public long remaining_time {
			get { return _remaining_time; }
			set { _remaining_time = value; }
		}

		/// <summary>
		/// gold_award (tag 2) and rank_idx (tag 3) are signed ints. A negative value can be sent
		/// but costs ten bytes, and zero in either is omitted.
		/// </summary>
		private int _gold_award = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"gold_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int gold_award {
			get { return _gold_award; }
			set { _gold_award = value; }
		}

		private int _rank_idx = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"rank_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rank_idx {
			get { return _rank_idx; }
			set { _rank_idx = value; }
		}

		/// <summary>
		/// A bool is a varint 0 or 1 under key 0x20. false equals the default and is omitted, so
		/// only true ever appears on the wire.
		/// </summary>
		private bool _has_get_award = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"has_get_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool has_get_award {
			get { return _has_get_award; }
			set { _has_get_award = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetExerciseAwardReq")]
	public partial class GetExerciseAwardReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Has no members, so it serializes to an empty payload apart from retained unknown fields.
		/// </summary>
		public GetExerciseAwardReq() {} 
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"GetExerciseAwardAck")]
	public partial class GetExerciseAwardAck : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Holds only err_no, on tag 1 (key 0x08), whereas the other acks place err_no on a higher
		/// tag. An err_no of 0 makes the whole message serialize to zero bytes.
		/// </summary>
		public GetExerciseAwardAck() {} 
		
		private int _err_no = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int err_no {
			get { return _err_no; }
			set { _err_no = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"ExerciseLog")]
	public partial class ExerciseLog : global::ProtoBuf.IExtensible {
		/// <summary>
		/// One log entry, sent in a list by UpdateMyExerciseLogNtf and on its own by
		/// AddMyExerciseLogNtf. It nests two MsgNodePlayerIDName messages on tags 3 and 4 among
		/// nine numeric fields.
		/// </summary>
		public ExerciseLog() {} 
		
		private ulong _id = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong id {
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// wartime is a signed long varint on tag 2 (key 0x10). A negative value takes ten bytes,
		/// and 0 is omitted.
		/// </summary>
		private long _wartime = default(long);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"wartime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		public long wartime {
			get { return _wartime; }
			set { _wartime = value; }
		}

		/// <summary>
		/// This nested message is written as key 0x1A, a length prefix and its own bytes. While it
		/// is null it is left out, so readers of ExerciseLog must allow tag 3 to be null.
		/// </summary>
		private protoc.gameproto.MsgNodePlayerIDName _attacker = default(protoc.gameproto.MsgNodePlayerIDName);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"attacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public protoc.gameproto.MsgNodePlayerIDName attacker {
			get { return _attacker; }
			set { _attacker = value; }
		}

		/// <summary>
		/// The tag 4 counterpart (key 0x22) uses the same nested type and the same null handling,
		/// independently of tag 3.
		/// </summary>
		private protoc.gameproto.MsgNodePlayerIDName _unattacker = default(protoc.gameproto.MsgNodePlayerIDName);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"unattacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public protoc.gameproto.MsgNodePlayerIDName unattacker {
			get { return _unattacker; }
			set { _unattacker = value; }
		}

		/// <summary>
		/// win and the ints after it are signed varints on tags 5 to 11, and a zero in any of them
		/// is omitted.
		/// </summary>
		private int _win = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int win {
			get { return _win; }
			set { _win = value; }
		}

		/// <summary>
		/// rankchange is on tag 6 (key 0x30). A rankchange of -3 is sign-extended to 64 bits and
		/// encodes as ten value bytes, while +3 takes one.
		/// </summary>
		private int _rankchange = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"rankchange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rankchange {
			get { return _rankchange; }
			set { _rankchange = value; }
		}

		private int _liansheng = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"liansheng", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int liansheng {
			get { return _liansheng; }
			set { _liansheng = value; }
		}

		private int _zhongjie = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"zhongjie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int zhongjie {
			get { return _zhongjie; }
			set { _zhongjie = value; }
		}

		private int _beizhongjie = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"beizhongjie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int beizhongjie {
			get { return _beizhongjie; }
			set { _beizhongjie = value; }
		}

		/// <summary>
		/// liansheng_exp (tag 10, key 0x50) and zhongjie_exp (tag 11, key 0x58) carry the highest
		/// tags in ExerciseLog. Any new member needs a tag number not already used here.
		/// </summary>
		private int _liansheng_exp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"liansheng_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int liansheng_exp {
			get { return _liansheng_exp; }
			set { _liansheng_exp = value; }
		}

		private int _zhongjie_exp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"zhongjie_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int zhongjie_exp {
			get { return _zhongjie_exp; }
			set { _zhongjie_exp = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateMyExerciseLogNtf")]
	public partial class UpdateMyExerciseLogNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Wraps a list of ExerciseLog under tag 1, with nothing else in the message.
		/// </summary>
		public UpdateMyExerciseLogNtf() {} 
		
		/// <summary>
		/// The list is readonly and filled by appending on read. Each ExerciseLog goes out as key
		/// 0x0A plus a length-prefixed nested message, and an empty list produces an empty payload.
		/// </summary>
		private readonly global::System.Collections.Generic.List<protoc.gameproto.ExerciseLog> _logs = new global::System.Collections.Generic.List<protoc.gameproto.ExerciseLog>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<protoc.gameproto.ExerciseLog> logs {
			// The getter returns the live list, and there is no setter to replace it.
			get { return _logs; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"AddMyExerciseLogNtf")]
	public partial class AddMyExerciseLogNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Although the member is named logs, tag 1 here holds one ExerciseLog, not a list. Because
		/// a one-entry UpdateMyExerciseLogNtf writes the same key 0x0A and length-prefixed entry,
		/// its bytes parse into this type with playerid left at 0.
		/// </summary>
		public AddMyExerciseLogNtf() {} 
		
		/// <summary>
		/// ExerciseLog is a class, so the initial value is null, and a null log is not written.
		/// </summary>
		private protoc.gameproto.ExerciseLog _logs = default(protoc.gameproto.ExerciseLog);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public protoc.gameproto.ExerciseLog logs {
			get { return _logs; }
			set { _logs = value; }
		}

		/// <summary>
		/// playerid on tag 2 (key 0x10) is the only member besides the log, and 0 is omitted.
		/// </summary>
		private ulong _playerid = default(ulong);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong playerid {
			get { return _playerid; }
			set { _playerid = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.SerializableAttribute]
	[global::ProtoBuf.ProtoContractAttribute(Name = @"AddSysExerciseLianshengNtf")]
	public partial class AddSysExerciseLianshengNtf : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Carries one MsgNodePlayerIDName on tag 1 plus two signed ints.
		/// </summary>
		public AddSysExerciseLianshengNtf() {} 
		
		/// <summary>
		/// The nested message goes on tag 1 (key 0x0A) and is left out while it is null.
		/// </summary>
		private protoc.gameproto.MsgNodePlayerIDName _attacker = default(protoc.gameproto.MsgNodePlayerIDName);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"attacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public protoc.gameproto.MsgNodePlayerIDName attacker {
			get { return _attacker; }
			set { _attacker = value; }
		}

		/// <summary>
		/// liansheng and liansheng_exp reuse the names of ExerciseLog's tags 7 and 10 but sit on
		/// tags 2 and 3 here. Values must therefore be copied between the two types by name, not by
		/// tag.
		/// </summary>
		private int _liansheng = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"liansheng", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int liansheng {
			get { return _liansheng; }
			set { _liansheng = value; }
		}

		private int _liansheng_exp = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"liansheng_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int liansheng_exp {
			get { return _liansheng_exp; }
			set { _liansheng_exp = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
#endregion Outer Messages
}

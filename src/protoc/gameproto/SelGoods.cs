/*
 * Defines protobuf-net contracts for putting goods into a queue and for listing selections.
 * SelGoodsToQueueReq sends an opt and an item_id, and SelGoodsToQueueAck echoes both with an
 * error_no at field 3. SelGoodsReq is an empty request, and SelGoodsAck returns the selected item
 * ids as a repeated uint list. The classes only hold data for the serializer, and each preserves
 * unknown fields through its extension object.
 */
namespace protoc.gameproto {
	[global::ProtoBuf.ProtoContract(Name=@"SelGoodsToQueueReq")]
	[global::System.Serializable]
	public partial class SelGoodsToQueueReq : global::ProtoBuf.IExtensible
	{
		public SelGoodsToQueueReq() {}
		
		/// <summary>
		/// opt is a signed int written as a plain varint. A value of 0 is omitted as the default,
		/// and -1 would take ten bytes.
		/// </summary>
		private int _opt;
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private uint _item_id;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"SelGoodsToQueueAck")]
	[global::System.Serializable]
	public partial class SelGoodsToQueueAck : global::ProtoBuf.IExtensible
	{
		public SelGoodsToQueueAck() {}
		
		/// <summary>
		/// Fields 1 and 2 reuse the numbers and types of SelGoodsToQueueReq, so the same opt and
		/// item_id bytes decode identically in either message.
		/// </summary>
		private int _opt;
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private uint _item_id;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
		
		/// <summary>
		/// Field 3 exists only in the ack. A value of 0 is not written, so an absent error_no reads
		/// back as 0.
		/// </summary>
		private int _error_no;
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_no
		{
			get { return _error_no; }
			set { _error_no = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"SelGoodsReq")]
	[global::System.Serializable]
	public partial class SelGoodsReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Has no fields, so an instance with an empty extension object serializes to an empty byte
		/// sequence.
		/// </summary>
		public SelGoodsReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"SelGoodsAck")]
	[global::System.Serializable]
	public partial class SelGoodsAck : global::ProtoBuf.IExtensible
	{
		public SelGoodsAck() {}
		
		/// <summary>
		/// There is no setter, so the list must exist before deserialization, which appends each
		/// received item. Without IsPacked, every element gets its own tag, so items 3 and 7 encode
		/// as 08 03 08 07. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _sel_items = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(1, Name=@"sel_items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> sel_items
		{
			get { return _sel_items; }
		}
    private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

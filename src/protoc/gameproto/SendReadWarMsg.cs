/*
 * Defines two protobuf-net contracts. SendReadWarMsgAck pairs a TotalWar sub-message with a uRead
 * counter, and ReoprtWarLogReq carries uRead alone. Both hold data only and keep unknown fields in
 * an extension object.
 */
namespace protoc.gameproto {
	[global::ProtoBuf.ProtoContract(Name=@"SendReadWarMsgAck")]
  [global::System.Serializable]
	public partial class SendReadWarMsgAck : global::ProtoBuf.IExtensible
	{
		public SendReadWarMsgAck() {}
		
		/// <summary>
		/// Written as a length-delimited sub-message under tag byte 0A. A null value is omitted,
		/// and a reader that receives no field 1 gets null.
		/// </summary>
		private protoc.gameproto.TotalWar _totalwar;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"totalwar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public protoc.gameproto.TotalWar totalwar
		{
			get { return _totalwar; }
			set { _totalwar = value; }
		}
		/// <summary>
		/// uRead is field 2 here but field 1 in ReoprtWarLogReq, so the two messages do not share a
		/// byte layout. A value of 0 is omitted as the default.
		/// </summary>
		private ulong _uRead;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uRead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uRead
		{
			get { return _uRead; }
			set { _uRead = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  [global::ProtoBuf.ProtoContract(Name=@"ReoprtWarLogReq")]
  [global::System.Serializable]
  public partial class ReoprtWarLogReq : global::ProtoBuf.IExtensible
  {
    public ReoprtWarLogReq() {}
    
    /// <summary>
    /// Field 1 as an unsigned varint. A value of 0 is not sent and an absent field reads back as 0.
    /// </summary>
    private ulong _uRead;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uRead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong uRead
    {
      get { return _uRead; }
      set { _uRead = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}

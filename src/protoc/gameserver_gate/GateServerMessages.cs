/* gameserver_gate.cs
   
   自动生成文件 不要更改

*/
using System;
using ProtoBuf;
namespace protoc.gameserver_gate
{
	/// <summary>
	/// All three fields are optional. The field initializers match the DefaultValue attributes, so
	/// an unset string reads as empty and the count as 0. protobuf-net skips writing values equal
	/// to the DefaultValue.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"CGameServerReport")]
	public class CGameServerReport : global::ProtoBuf.IExtensible
	{
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
		get { return _id; }
		set { _id = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
		get { return _name; }
		set { _name = value; }
		}
		/// <summary>
		/// TwosComplement is a plain varint, so a negative count takes ten bytes on the wire.
		/// </summary>
		private int _online_number = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"online_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int online_number
		{
		get { return _online_number; }
		set { _online_number = value; }
		}
		/// <summary>
		/// Each message class below has this same extension slot for fields with unknown tags.
		/// </summary>
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
	/// <summary>
	/// Carries only the count, under tag 1, the same optional int field that CGameServerReport
	/// places at tag 3.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"CGameServerOnlineNumberReport")]
	public class CGameServerOnlineNumberReport : global::ProtoBuf.IExtensible
	{
		private int _online_number = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"online_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int online_number
		{
		get { return _online_number; }
		set { _online_number = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
	/// <summary>
	/// Uses the same tags and types for id and name as CGameServerReport, without online_number.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"CGateServerReport")]
	public class CGateServerReport : global::ProtoBuf.IExtensible
	{
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
		get { return _id; }
		set { _id = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
		get { return _name; }
		set { _name = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
	/// <summary>
	/// Both fields are required, so protobuf-net writes them even when client_session_id is 0.
	/// There are no initializers, so msg starts null.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"CGateTransClientMsg")]
	public class CGateTransClientMsg : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A uint under TwosComplement is encoded as an unsigned varint.
		/// </summary>
		private uint _client_session_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint client_session_id
		{
		get { return _client_session_id; }
		set { _client_session_id = value; }
		}
		/// <summary>
		/// Raw bytes are carried as is, with no decoding in this class.
		/// </summary>
		private byte[] _msg;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] msg
		{
		get { return _msg; }
		set { _msg = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
	/// <summary>
	/// Has the same layout and tags as CGateTransClientMsg; only the message type tells the two
	/// apart.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"CGateTransGameServerMsg")]
	public class CGateTransGameServerMsg : global::ProtoBuf.IExtensible
	{
		private uint _client_session_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint client_session_id
		{
		get { return _client_session_id; }
		set { _client_session_id = value; }
		}
		private byte[] _msg;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] msg
		{
		get { return _msg; }
		set { _msg = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
	/// <summary>
	/// Tags 1 through 8 are required and have no initializers, so strings start null and numbers
	/// start at 0. Tags 9 through 11 are optional and default to 0 or "".
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"NewPlayerEnterGameReq")]
	public class NewPlayerEnterGameReq : global::ProtoBuf.IExtensible
	{
		private uint _client_session_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint client_session_id
		{
		get { return _client_session_id; }
		set { _client_session_id = value; }
		}
		private uint _remote_ip;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"remote_ip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint remote_ip
		{
		get { return _remote_ip; }
		set { _remote_ip = value; }
		}
		private uint _remote_port;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remote_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint remote_port
		{
		get { return _remote_port; }
		set { _remote_port = value; }
		}
		/// <summary>
		/// A required string with no initializer stays null until it is set.
		/// </summary>
		private string _gate_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gate_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string gate_id
		{
		get { return _gate_id; }
		set { _gate_id = value; }
		}
		private string _str_account;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"str_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string str_account
		{
		get { return _str_account; }
		set { _str_account = value; }
		}
		/// <summary>
		/// An unsigned 64-bit varint.
		/// </summary>
		private ulong _digit_account;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong digit_account
		{
		get { return _digit_account; }
		set { _digit_account = value; }
		}
		private string _session_key;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"session_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_key
		{
		get { return _session_key; }
		set { _session_key = value; }
		}
		private ulong _last_login_time;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong last_login_time
		{
		get { return _last_login_time; }
		set { _last_login_time = value; }
		}
		/// <summary>
		/// An optional field: it reads as 0 when absent and is not written when 0.
		/// </summary>
		private int _switch_gs = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"switch_gs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int switch_gs
		{
		get { return _switch_gs; }
		set { _switch_gs = value; }
		}
		/// <summary>
		/// Absent and empty cannot be told apart, because "" is both the initializer and the
		/// DefaultValue.
		/// </summary>
		private string _yaoqingren_account = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"yaoqingren_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string yaoqingren_account
		{
		get { return _yaoqingren_account; }
		set { _yaoqingren_account = value; }
		}
		private int _ping_tai = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ping_tai", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ping_tai
		{
		get { return _ping_tai; }
		set { _ping_tai = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
	/// <summary>
	/// Returns the request's client_session_id as a required field, plus an optional error_code.
	/// </summary>
	[System.Serializable]
	[global::ProtoBuf.ProtoContract(Name=@"NewPlayerEnterGameAck")]
	public class NewPlayerEnterGameAck : global::ProtoBuf.IExtensible
	{
		private uint _client_session_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"client_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint client_session_id
		{
		get { return _client_session_id; }
		set { _client_session_id = value; }
		}
		/// <summary>
		/// A code of 0 is not written, and an absent field reads as 0, so a zero code looks the
		/// same as a missing one.
		/// </summary>
		private int _error_code = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int error_code
		{
		get { return _error_code; }
		set { _error_code = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}

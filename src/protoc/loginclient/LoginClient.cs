/*
 * Defines protobuf-net message contracts for the login exchange: request and reply shapes for
 * password or session login, account creation and web login, plus a single player record. Each
 * class is a plain set of properties. The ProtoMember tag number, not the property name or its
 * position, identifies a field on the wire, so tags must stay stable on both ends. Optional fields
 * are skipped while they equal their DefaultValue. Every class keeps an extension buffer, so
 * fields this build does not declare survive a read and rewrite.
 */
namespace protoc.loginclient
{
	using global::System;
	using pb = global::ProtoBuf;
	using global::System.Collections.Generic;

	/// <summary>
	/// Login request. Only account is required, so it is written even when empty. Password,
	/// session_key and login_key are left out of the payload whenever they hold the empty string.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"ClientLoginReq")]
	public class ClientLoginReq : pb::IExtensible
	{
		/// <summary>
		/// Starts as null rather than the empty string the optional fields use, so it holds no
		/// value until assigned or read from a message.
		/// </summary>
		private string _account;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string account
		{
			get { return _account; }
			set { _account = value; }
		}

		private string _password = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}

		private string _session_key = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"session_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string session_key
		{
			get { return _session_key; }
			set { _session_key = value; }
		}

		/// <summary>
		/// TwosComplement writes a plain varint. opt = 5 costs one byte, and a negative value such
		/// as -1 is sign-extended to ten bytes. 0 is not written at all because it matches
		/// DefaultValue.
		/// </summary>
		private int _opt = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int opt
		{
			get { return _opt; }
			set { _opt = value; }
		}

		private string _login_key = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"login_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string login_key
		{
			get { return _login_key; }
			set { _login_key = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare, so a message from a peer with extra
		/// fields keeps them when re-serialized. It is created lazily through GetExtensionObject.
		/// </summary>
		private pb::IExtension extensionObject;

		/// <summary>
		/// protobuf-net calls this while reading or writing. With createIfMissing false it can
		/// return null when no unknown fields were seen. The ref lets Extensible create the buffer
		/// and store it in the field on first need.
		/// </summary>
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Login reply. error_code is the only required field, so it is always on the wire even when 0.
	/// The gate fields produce no bytes until they differ from empty or zero.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"ClientLoginAck")]
	public class ClientLoginAck : pb::IExtensible
	{
		/// <summary>
		/// A ulong with TwosComplement is written as an unsigned varint, so values up to 127 take
		/// one byte and the full 64-bit range takes at most ten.
		/// </summary>
		private ulong _digit_account = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong digit_account
		{
			get { return _digit_account; }
			set { _digit_account = value; }
		}

		private string _gate_ip = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gate_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string gate_ip
		{
			get { return _gate_ip; }
			set { _gate_ip = value; }
		}

		private uint _gate_port = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gate_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint gate_port
		{
			get { return _gate_port; }
			set { _gate_port = value; }
		}

		private string _gate_key = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gate_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string gate_key
		{
			get { return _gate_key; }
			set { _gate_key = value; }
		}

		/// <summary>
		/// Has no initializer and no DefaultValue. A freshly built reply therefore carries 0 here
		/// and still writes it, because the field is required.
		/// </summary>
		private int _error_code;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"error_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_code
		{
			get { return _error_code; }
			set { _error_code = value; }
		}

		private string _error_msg = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"error_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string error_msg
		{
			get { return _error_msg; }
			set { _error_msg = value; }
		}

		private string _account = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string account
		{
			get { return _account; }
			set { _account = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses the same tags 1 to 4, with the same types, as ClientLoginReq, minus login_key. The
	/// bytes of either class can be read as the other for those fields.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"ClientCreateAccountReq")]
	public class ClientCreateAccountReq : pb::IExtensible
	{
		private string _account;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string account
		{
			get { return _account; }
			set { _account = value; }
		}

		private string _password = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}

		private string _session_key = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"session_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string session_key
		{
			get { return _session_key; }
			set { _session_key = value; }
		}

		private int _opt = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Reply to account creation. Every field is optional, so an all-default reply (err_no 0, empty
	/// account, opt 0) serializes to zero bytes.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"ClientCreateAccountAck")]
	public class ClientCreateAccountAck : pb::IExtensible
	{
		private int _err_no = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int err_no
		{
			get { return _err_no; }
			set { _err_no = value; }
		}

		private string _account = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string account
		{
			get { return _account; }
			set { _account = value; }
		}

		/// <summary>
		/// Declared ulong, while the request's opt is int. It sits at tag 3 here rather than the
		/// request's tag 4, so the two are separate wire fields.
		/// </summary>
		private ulong _opt = default(ulong);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Web login request keyed by session_key at tag 1, its only required field. account and
	/// version_id are optional and omitted at their defaults.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"ClientWebLoginReq")]
	public class ClientWebLoginReq : pb::IExtensible
	{
		private string _session_key;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"session_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string session_key
		{
			get { return _session_key; }
			set { _session_key = value; }
		}

		private string _account = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string account
		{
			get { return _account; }
			set { _account = value; }
		}

		private uint _version_id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"version_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint version_id
		{
			get { return _version_id; }
			set { _version_id = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Small player record with three optional fields. An instance with digitid 0, empty name and
	/// exp 0 encodes to an empty payload.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"OnePlayerInfo")]
	public class OnePlayerInfo : pb::IExtensible
	{
		private ulong _digitid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"digitid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong digitid
		{
			get { return _digitid; }
			set { _digitid = value; }
		}

		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private uint _exp = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

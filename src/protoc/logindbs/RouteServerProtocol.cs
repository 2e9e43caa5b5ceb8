/*
 * Defines protobuf-net message contracts for server-side login traffic: server reports, a user
 * check-in request and reply, a random-key exchange, heartbeats, a GM list, online counts, a
 * login-key request and reply, and several notifications. Request and reply pairs reuse the same
 * tags for their shared fields, such as transID, digit_account, playerid and gsid, so a responder
 * can copy them straight across. As elsewhere, a field's tag number is its wire identity. Optional
 * fields are skipped while equal to their DefaultValue, and each class keeps an extension buffer
 * for unknown tags.
 */
namespace protoc.logindbs
{
	using global::System;
	using pb = global::ProtoBuf;
	using global::System.Collections.Generic;

	/// <summary>
	/// Report carrying id, name and key. id and key are required and have no initializer, so they
	/// start as null and are written even when empty. name is dropped when empty.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"CLoginServerRpt")]
	public class CLoginServerRpt : pb::IExtensible
	{
		private string _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _key;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// All three fields are required. transID is declared first but uses tag 4, while digit_account
	/// and str_account use tags 1 and 2. protobuf-net matches fields by tag, so declaration order
	/// has no effect on the bytes. Tag 3 is not used by this class.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"CUserCheckInDBServerReq")]
	public class CUserCheckInDBServerReq : pb::IExtensible
	{
		/// <summary>
		/// The ack declares the same tag 4 with the same type, so this value can be copied into the
		/// reply unchanged.
		/// </summary>
		private uint _transID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"transID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint transID
		{
			get { return _transID; }
			set { _transID = value; }
		}

		/// <summary>
		/// Required, so even 0 is still written: the tag for field 1 followed by a single zero
		/// byte.
		/// </summary>
		private ulong _digit_account;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong digit_account
		{
			get { return _digit_account; }
			set { _digit_account = value; }
		}

		private string _str_account;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"str_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string str_account
		{
			get { return _str_account; }
			set { _str_account = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Repeats the request's three required fields under the same tags and adds errorcode at tag 7.
	/// If an ack's bytes are read as CUserCheckInDBServerReq, tags 1, 2 and 4 fill the request
	/// fields and tag 7 lands in the extension buffer.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"CUserCheckInDBServerAck")]
	public class CUserCheckInDBServerAck : pb::IExtensible
	{
		private uint _transID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"transID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint transID
		{
			get { return _transID; }
			set { _transID = value; }
		}

		private ulong _digit_account;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"digit_account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong digit_account
		{
			get { return _digit_account; }
			set { _digit_account = value; }
		}

		private string _str_account;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"str_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string str_account
		{
			get { return _str_account; }
			set { _str_account = value; }
		}

		/// <summary>
		/// Optional with default 0, so a zero result adds no bytes, and a reader that finds no tag
		/// 7 sees 0.
		/// </summary>
		private int _errorcode = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"errorcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int errorcode
		{
			get { return _errorcode; }
			set { _errorcode = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries a single optional byte array whose DefaultValue is null, so an unset array is
	/// omitted from the payload.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"CRandCheckReq")]
	public class CRandCheckReq : pb::IExtensible
	{
		/// <summary>
		/// Starts as null, so a reader has to treat an absent field as null rather than as an empty
		/// array.
		/// </summary>
		private byte[] _randkeys = default(byte[]);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"randkeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] randkeys
		{
			get { return _randkeys; }
			set { _randkeys = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same wire layout as CRandCheckReq: one byte array at tag 1 under a different name. Either
	/// class can read the other's bytes.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"CRandCheckAck")]
	public class CRandCheckAck : pb::IExtensible
	{
		private byte[] _keys = default(byte[]);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] keys
		{
			get { return _keys; }
			set { _keys = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Single int at tag 1, identical in layout to CHeartPingAck, so opt can be copied into the
	/// reply. When opt is 0 the message serializes to zero bytes.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"CHeartPing")]
	public class CHeartPing : pb::IExtensible
	{
		private int _opt = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	/// Wire-identical to CHeartPing. The separate class only gives the reply its own type.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"CHeartPingAck")]
	public class CHeartPingAck : pb::IExtensible
	{
		private int _opt = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
	/// Repeated list of gm entries at tag 1. Each entry is written as its own length-delimited
	/// submessage, in list order.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"GMListRpt")]
	public class GMListRpt : pb::IExtensible
	{
		/// <summary>
		/// Read-only and created with the object, so deserialization appends entries into this list
		/// instead of assigning a new one. Callers add or clear through the getter, which never
		/// returns null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<protoc.logindbs.GMListRpt.gm> _table = new global::System.Collections.Generic.List<protoc.logindbs.GMListRpt.gm>();
		[global::ProtoBuf.ProtoMember(1, Name = @"table", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<protoc.logindbs.GMListRpt.gm> table
		{
			get { return _table; }
		}

		/// <summary>
		/// Entry tags run 2, 3, 4 (gm_level, account, password) regardless of declared order, and
		/// tag 1 is unused. All fields are optional, so an entry with level 0 and empty strings
		/// still appears in the list as a zero-length submessage.
		/// </summary>
		[global::System.Serializable, pb::ProtoContract(Name = @"gm")]
		public class gm : pb::IExtensible
		{
			private string _account = "";
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string account
			{
				get { return _account; }
				set { _account = value; }
			}

			private int _gm_level = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gm_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[System.ComponentModel.DefaultValue(default(int))]
			public int gm_level
			{
				get { return _gm_level; }
				set { _gm_level = value; }
			}

			private string _password = "";
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[System.ComponentModel.DefaultValue("")]
			public string password
			{
				get { return _password; }
				set { _password = value; }
			}
			private pb::IExtension extensionObject;

			pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Separate from the buffer inside gm, so unknown fields at the list level and those inside
		/// each entry are kept apart.
		/// </summary>
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Single optional int count. 0 is omitted, and a negative value takes ten bytes under
	/// TwosComplement.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"AreaMaxOnlineNumberRpt")]
	public class AreaMaxOnlineNumberRpt : pb::IExtensible
	{
		private int _number = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int number
		{
			get { return _number; }
			set { _number = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Unlike CLoginServerRpt, id is optional here and defaults to empty. Tags 1 and 2 line up with
	/// that class, but tag 3 is an int here and a string there, so the two cannot read each other's
	/// third field.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"CDBServerRpt")]
	public class CDBServerRpt : pb::IExtensible
	{
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _number = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int number
		{
			get { return _number; }
			set { _number = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request identified by playerid and strDBID, both optional. LDGetGM_ListAck repeats them
	/// under tags 1 and 2 and adds err_no at tag 3.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"LDGetGM_ListReq")]
	public class LDGetGM_ListReq : pb::IExtensible
	{
		private ulong _playerid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong playerid
		{
			get { return _playerid; }
			set { _playerid = value; }
		}

		private string _strDBID = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strDBID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string strDBID
		{
			get { return _strDBID; }
			set { _strDBID = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries no GM entries itself. Besides the echoed playerid and strDBID it reports only
	/// err_no, and 0 is left off the wire.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"LDGetGM_ListAck")]
	public class LDGetGM_ListAck : pb::IExtensible
	{
		private ulong _playerid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong playerid
		{
			get { return _playerid; }
			set { _playerid = value; }
		}

		private string _strDBID = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strDBID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string strDBID
		{
			get { return _strDBID; }
			set { _strDBID = value; }
		}

		private int _err_no = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int err_no
		{
			get { return _err_no; }
			set { _err_no = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has no declared fields, so it serializes to zero bytes unless its extension buffer holds
	/// unknown fields read from a peer.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"LoginServerCloseNtf")]
	public class LoginServerCloseNtf : pb::IExtensible
	{
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}

	/// <summary>
	/// Holds only the account string at tag 1. An empty account is omitted, giving an empty
	/// payload.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"PlayerGetBaseDataComplete")]
	public class PlayerGetBaseDataComplete : pb::IExtensible
	{
		private string _account = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
	/// Carries playerid at tag 1. playerid 0 equals the default and is not written, so a reader
	/// cannot tell 0 from an absent field.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"ClientCloseWhenWaitCheckInDB")]
	public class ClientCloseWhenWaitCheckInDB : pb::IExtensible
	{
		private ulong _playerid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong playerid
		{
			get { return _playerid; }
			set { _playerid = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}

	/// <summary>
	/// Asks by playerid and gsid. get_login_key_ack uses the same tags 1 and 2 for these, so a
	/// responder can fill the ack by copying them and then setting key and leave_time.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"get_login_key_req")]
	public class get_login_key_req : pb::IExtensible
	{
		private ulong _playerid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong playerid
		{
			get { return _playerid; }
			set { _playerid = value; }
		}

		private string _gsid = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string gsid
		{
			get { return _gsid; }
			set { _gsid = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Adds key at tag 3 and leave_time at tag 4 to the echoed request fields. Any field left at
	/// its default (0 or empty) is omitted.
	/// </summary>
	[global::System.Serializable, pb::ProtoContract(Name = @"get_login_key_ack")]
	public class get_login_key_ack : pb::IExtensible
	{
		private ulong _playerid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong playerid
		{
			get { return _playerid; }
			set { _playerid = value; }
		}

		private string _gsid = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string gsid
		{
			get { return _gsid; }
			set { _gsid = value; }
		}

		private string _key = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// An int with TwosComplement: leave_time 300 encodes as a two-byte varint, while a
		/// negative value is sign-extended to ten bytes.
		/// </summary>
		private int _leave_time = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"leave_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int leave_time
		{
			get { return _leave_time; }
			set { _leave_time = value; }
		}
		private pb::IExtension extensionObject;

		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

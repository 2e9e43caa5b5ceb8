/*
 * Defines protobuf-net contracts for skill operations. Three small gate messages, TeachSkillGate,
 * UpgradeSkillGate and LianHunGate, share qwStrengID and qwTeachID at fields 1 and 2 and differ
 * only in the skill fields after them. TeachSkillReq, UpgradeSkillReq and LianHuanReq share
 * select, np, solidstore and yuanbao at fields 1 to 4, and each embeds its own gate type at field
 * 5, followed by optional chuanyuestore and jihunding values. StrengResult carries a float rate, a
 * result code, an error_no, a failure count and a boolean. All types hold data only and preserve
 * unknown fields through an extension object.
 */
namespace protoc.gameproto {
	[global::ProtoBuf.ProtoContract(Name=@"TeachSkillGate")]
	[global::System.Serializable]
	public partial class TeachSkillGate : global::ProtoBuf.IExtensible
	{
		public TeachSkillGate() {}
		
		/// <summary>
		/// An unsigned 64-bit value written as field 1 in plain varint form. A value of 0 is
		/// omitted as the default, values below 128 take one byte after the tag, and the largest
		/// ulong takes ten.
		/// </summary>
		private ulong _qwStrengID;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qwStrengID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong qwStrengID
		{
			get { return _qwStrengID; }
			set { _qwStrengID = value; }
		}
		private ulong _qwTeachID;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qwTeachID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong qwTeachID
		{
			get { return _qwTeachID; }
			set { _qwTeachID = value; }
		}
		/// <summary>
		/// uTeachSkill sits at field 3 in both TeachSkillGate and UpgradeSkillGate with the same
		/// type, so this value decodes the same in either message.
		/// </summary>
		private uint _uTeachSkill;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uTeachSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint uTeachSkill
		{
			get { return _uTeachSkill; }
			set { _uTeachSkill = value; }
		}
		/// <summary>
		/// Field 4 exists only in TeachSkillGate. If these bytes were read as an UpgradeSkillGate,
		/// ucoverskill would land in that object's extension data instead of a property.
		/// </summary>
		private uint _ucoverskill;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ucoverskill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucoverskill
		{
			get { return _ucoverskill; }
			set { _ucoverskill = value; }
		}
		/// <summary>
		/// Starts null and is created only when GetExtensionObject is called with createIfMissing
		/// true. Fields it collects are written back out when the message is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"UpgradeSkillGate")]
	[global::System.Serializable]
	public partial class UpgradeSkillGate : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Uses the same field numbers and types as the first three members of TeachSkillGate,
		/// without ucoverskill.
		/// </summary>
		public UpgradeSkillGate() {}
		
		private ulong _qwStrengID;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qwStrengID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong qwStrengID
		{
			get { return _qwStrengID; }
			set { _qwStrengID = value; }
		}
		private ulong _qwTeachID;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qwTeachID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong qwTeachID
		{
			get { return _qwTeachID; }
			set { _qwTeachID = value; }
		}
		private uint _uTeachSkill;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uTeachSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint uTeachSkill
		{
			get { return _uTeachSkill; }
			set { _uTeachSkill = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"LianHunGate")]
	[global::System.Serializable]
	public partial class LianHunGate : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Carries only the two id fields, numbered 1 and 2 as in the other gate messages.
		/// </summary>
		public LianHunGate() {}
		
		private ulong _qwStrengID;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qwStrengID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong qwStrengID
		{
			get { return _qwStrengID; }
			set { _qwStrengID = value; }
		}
		private ulong _qwTeachID;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qwTeachID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong qwTeachID
		{
			get { return _qwTeachID; }
			set { _qwTeachID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"TeachSkillReq")]
	[global::System.Serializable]
	public partial class TeachSkillReq : global::ProtoBuf.IExtensible
	{
		public TeachSkillReq() {}
		
		/// <summary>
		/// select, np, solidstore and yuanbao occupy fields 1 to 4 with the same types in all three
		/// request messages here, so those four values decode identically from any of them.
		/// </summary>
		private uint _select;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"select", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint select
		{
			get { return _select; }
			set { _select = value; }
		}
		/// <summary>
		/// Field 2 is a uint varint and is omitted when 0.
		/// </summary>
		private uint _np;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"np", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint np
		{
			get { return _np; }
			set { _np = value; }
		}
		/// <summary>
		/// solidstore is a ulong varint. Its default is 0, and 0 is not written.
		/// </summary>
		private ulong _solidstore;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"solidstore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong solidstore
		{
			get { return _solidstore; }
			set { _solidstore = value; }
		}
		/// <summary>
		/// Written as the varint of the enum's numeric value, and omitted when it equals
		/// e_strengcost_default. The backing field has no initializer, so a message lacking field 4
		/// leaves it at the enum's numeric 0.
		/// </summary>
		private protoc.gameproto.E_STRENGCOST_TYPE _yuanbao;
		[global::System.ComponentModel.DefaultValue(protoc.gameproto.E_STRENGCOST_TYPE.e_strengcost_default)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"yuanbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public protoc.gameproto.E_STRENGCOST_TYPE yuanbao
		{
			get { return _yuanbao; }
			set { _yuanbao = value; }
		}
		/// <summary>
		/// Field 5 holds a nested TeachSkillGate as a length-delimited entry: tag byte 2A, then its
		/// length, then its bytes. A null value is not written, and a reader that sees no field 5
		/// keeps teachskill null, so callers must check it before use.
		/// </summary>
		private protoc.gameproto.TeachSkillGate _teachskill;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"teachskill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protoc.gameproto.TeachSkillGate teachskill
    {
      get { return _teachskill; }
      set { _teachskill = value; }
    }
		/// <summary>
		/// Field 6 here and in UpgradeSkillReq. LianHuanReq has no chuanyuestore and uses number 6
		/// for jihunding instead.
		/// </summary>
		private ulong _chuanyuestore;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"chuanyuestore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong chuanyuestore
		{
			get { return _chuanyuestore; }
			set { _chuanyuestore = value; }
		}
    /// <summary>
    /// jihunding is field 7 here and in UpgradeSkillReq but field 6 in LianHuanReq. Changing any of
    /// these numbers would make already encoded messages decode into the wrong field.
    /// </summary>
    private uint _jihunding;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"jihunding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint jihunding
    {
      get { return _jihunding; }
      set { _jihunding = value; }
    }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"UpgradeSkillReq")]
	[global::System.Serializable]
	public partial class UpgradeSkillReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same field layout as TeachSkillReq, except that field 5 carries an UpgradeSkillGate
		/// instead of a TeachSkillGate.
		/// </summary>
		public UpgradeSkillReq() {}
		
		private uint _select;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"select", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint select
		{
			get { return _select; }
			set { _select = value; }
		}
		private uint _np;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"np", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint np
		{
			get { return _np; }
			set { _np = value; }
		}
		private ulong _solidstore;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"solidstore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong solidstore
		{
			get { return _solidstore; }
			set { _solidstore = value; }
		}
		private protoc.gameproto.E_STRENGCOST_TYPE _yuanbao;
		[global::System.ComponentModel.DefaultValue(protoc.gameproto.E_STRENGCOST_TYPE.e_strengcost_default)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"yuanbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public protoc.gameproto.E_STRENGCOST_TYPE yuanbao
		{
			get { return _yuanbao; }
			set { _yuanbao = value; }
		}
		/// <summary>
		/// A null value is omitted, and an absent field 5 reads back as null.
		/// </summary>
		private protoc.gameproto.UpgradeSkillGate _upgradeskill;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"upgradeskill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protoc.gameproto.UpgradeSkillGate upgradeskill
    {
      get { return _upgradeskill; }
      set { _upgradeskill = value; }
    }
		/// <summary>
		/// Field 6, shared with TeachSkillReq.
		/// </summary>
		private ulong _chuanyuestore;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"chuanyuestore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong chuanyuestore
		{
			get { return _chuanyuestore; }
			set { _chuanyuestore = value; }
		}
    private uint _jihunding;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"jihunding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint jihunding
    {
      get { return _jihunding; }
      set { _jihunding = value; }
    }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"LianHuanReq")]
	[global::System.Serializable]
	public partial class LianHuanReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Uses the same fields 1 to 4 as the other requests and a LianHunGate at field 5. It has
		/// no chuanyuestore, so jihunding takes field 6.
		/// </summary>
		public LianHuanReq() {}
		
		private uint _select;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"select", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint select
		{
			get { return _select; }
			set { _select = value; }
		}
		private uint _np;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"np", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint np
		{
			get { return _np; }
			set { _np = value; }
		}
		private ulong _solidstore;
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"solidstore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong solidstore
		{
			get { return _solidstore; }
			set { _solidstore = value; }
		}
		private protoc.gameproto.E_STRENGCOST_TYPE _yuanbao;
		[global::System.ComponentModel.DefaultValue(protoc.gameproto.E_STRENGCOST_TYPE.e_strengcost_default)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"yuanbao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public protoc.gameproto.E_STRENGCOST_TYPE yuanbao
		{
			get { return _yuanbao; }
			set { _yuanbao = value; }
		}
		/// <summary>
		/// A null lianhun is not written, and a message without field 5 leaves it null.
		/// </summary>
		private protoc.gameproto.LianHunGate _lianhun;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lianhun", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protoc.gameproto.LianHunGate lianhun
    {
      get { return _lianhun; }
      set { _lianhun = value; }
    }
    /// <summary>
    /// Field 6 in this message, one lower than in the other two requests.
    /// </summary>
    private uint _jihunding;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"jihunding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint jihunding
    {
      get { return _jihunding; }
      set { _jihunding = value; }
    }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"StrengResult")]
	[global::System.Serializable]
	public partial class StrengResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field numbers here are independent of the request messages and only need to stay stable
		/// within StrengResult.
		/// </summary>
		public StrengResult() {}
		
		/// <summary>
		/// FixedSize writes the float as four little-endian bytes under wire type 5, so
		/// usuccessrate 0.5 at field 1 becomes 0D 00 00 00 3F. A value of 0 equals the default and
		/// is left out, and the code places no limit on the range.
		/// </summary>
		private float _usuccessrate;
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"usuccessrate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float usuccessrate
		{
			get { return _usuccessrate; }
			set { _usuccessrate = value; }
		}
		/// <summary>
		/// A signed int written as a plain varint. A value of 0 is omitted, and -1 takes ten bytes.
		/// </summary>
		private int _uStrengResult;
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uStrengResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int uStrengResult
		{
			get { return _uStrengResult; }
			set { _uStrengResult = value; }
		}
		/// <summary>
		/// As with the other error_no fields, 0 is not sent, so an absent field and an explicit 0
		/// read back the same.
		/// </summary>
		private int _error_no;
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error_no
		{
			get { return _error_no; }
			set { _error_no = value; }
		}
		/// <summary>
		/// fail_times is an unsigned varint, and a count of 0 is not written.
		/// </summary>
		private uint _fail_times;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fail_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fail_times
		{
			get { return _fail_times; }
			set { _fail_times = value; }
		}
		/// <summary>
		/// A bool written as a one-byte varint. False is the default and is omitted, so only true
		/// appears on the wire, as 28 01 for field 5.
		/// </summary>
		private bool _rate_rusult;
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rate_rusult", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool rate_rusult
		{
			get { return _rate_rusult; }
			set { _rate_rusult = value; }
		}
		/// <summary>
		/// Keeps any StrengResult fields numbered outside 1 to 5, so they are not lost on a read
		/// and rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

/*
 * Declares protobuf-net messages around a BufferData record. The record has an id, a
 * remaining_time and three res values of mixed widths. PlayerBufferListNtf and ArmBufferListNtf
 * carry lists of these records, the second tagged with an arm id. UpdateArmBuffer and
 * UpdatePlayerBuffer each carry a single embedded record, and the ExerciseReq/ExerciseAck pair
 * carries a player id and an error_no. Records are nested as length-delimited sub-messages, so a
 * BufferData decodes the same way standalone or inside any of these.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExerciseReq")]
  public partial class ExerciseReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The constructor is empty; field initializers supply every default.
    /// </summary>
    public ExerciseReq() {}
    
    /// <summary>
    /// The playerid ulong is written at field 1 only when it is nonzero, because 0 equals the
    /// DefaultValue.
    /// </summary>
    private ulong _playerid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExerciseAck")]
  public partial class ExerciseAck : global::ProtoBuf.IExtensible
  {
    public ExerciseAck() {}
    
    /// <summary>
    /// A negative error_no sign-extends to a 10-byte varint; 0 is left off the wire.
    /// </summary>
    private int _error_no = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BufferData")]
  public partial class BufferData : global::ProtoBuf.IExtensible
  {
    public BufferData() {}
    
    /// <summary>
    /// The id is written at field 1 and is omitted when it is 0.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// remaining_time is a ulong with a default of 0, so a record whose time is 0 carries no field
    /// 2, and the reader gets 0 back from the initializer.
    /// </summary>
    private ulong _remaining_time = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remaining_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong remaining_time
    {
      get { return _remaining_time; }
      set { _remaining_time = value; }
    }

    /// <summary>
    /// res1 is a ulong, while res2 and res3 are uints, so res1 alone can hold values above
    /// 4294967295.
    /// </summary>
    private ulong _res1 = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"res1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong res1
    {
      get { return _res1; }
      set { _res1 = value; }
    }

    /// <summary>
    /// res2 is written at field 4 and omitted when it is 0.
    /// </summary>
    private uint _res2 = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"res2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint res2
    {
      get { return _res2; }
      set { _res2 = value; }
    }

    /// <summary>
    /// res3 is written at field 5 and omitted when it is 0.
    /// </summary>
    private uint _res3 = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"res3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint res3
    {
      get { return _res3; }
      set { _res3 = value; }
    }
    /// <summary>
    /// Keeps unrecognised fields of this record, which lets it pass through with fields this class
    /// does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerBufferListNtf")]
  public partial class PlayerBufferListNtf : global::ProtoBuf.IExtensible
  {
    public PlayerBufferListNtf() {}
    
    /// <summary>
    /// Each BufferData is embedded as its own length-delimited field-1 record in list order. The
    /// list is get-only, so decoding appends to this instance, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BufferData> _bufferlist = new global::System.Collections.Generic.List<BufferData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"bufferlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BufferData> bufferlist
    {
      get { return _bufferlist; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmBufferListNtf")]
  public partial class ArmBufferListNtf : global::ProtoBuf.IExtensible
  {
    public ArmBufferListNtf() {}
    
    /// <summary>
    /// armid is field 1; the records follow at field 2.
    /// </summary>
    private ulong _armid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong armid
    {
      get { return _armid; }
      set { _armid = value; }
    }
    /// <summary>
    /// This uses the same appending list pattern as PlayerBufferListNtf, but at field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BufferData> _bufferlist = new global::System.Collections.Generic.List<BufferData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"bufferlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BufferData> bufferlist
    {
      get { return _bufferlist; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateArmBuffer")]
  public partial class UpdateArmBuffer : global::ProtoBuf.IExtensible
  {
    public UpdateArmBuffer() {}
    
    private ulong _armid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong armid
    {
      get { return _armid; }
      set { _armid = value; }
    }

    /// <summary>
    /// The default is null, and DefaultValue(default(BufferData)) is also null, so a null buffer is
    /// not written. When field 2 is absent, buffer stays null after decoding, and reading buffer.id
    /// without a check throws NullReferenceException.
    /// </summary>
    private BufferData _buffer = default(BufferData);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BufferData))]
    public BufferData buffer
    {
      get { return _buffer; }
      set { _buffer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdatePlayerBuffer")]
  public partial class UpdatePlayerBuffer : global::ProtoBuf.IExtensible
  {
    public UpdatePlayerBuffer() {}
    /// <summary>
    /// This is the same nullable embedded record as in UpdateArmBuffer, here at field 1 and without
    /// an arm id.
    /// </summary>
    private BufferData _buffer = default(BufferData);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(BufferData))]
    public BufferData buffer
    {
      get { return _buffer; }
      set { _buffer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

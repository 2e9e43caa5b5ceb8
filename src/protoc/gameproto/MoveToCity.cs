/*
 * Defines protobuf-net contracts for moving to a city and for asking which city is current.
 * MoveToCityReq sends a city_id, and MoveToCityAck returns a city_id together with an error_no.
 * GetCurCityReq has no fields, and GetCurCityAck returns a single city_id. The classes hold data
 * only, and each keeps fields it does not declare in its extension object so they are retained
 * across deserialization.
 */
namespace protoc.gameproto {
  [global::ProtoBuf.ProtoContract(Name=@"MoveToCityReq")]
  [global::System.Serializable]
  public partial class MoveToCityReq : global::ProtoBuf.IExtensible
  {
    public MoveToCityReq() {}
    
    /// <summary>
    /// Field 1 is written as an unsigned varint. A city_id of 0 equals the declared default and is
    /// omitted, so a reader cannot tell 0 apart from an absent value.
    /// </summary>
    private uint _city_id;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"MoveToCityAck")]
  [global::System.Serializable]
  public partial class MoveToCityAck : global::ProtoBuf.IExtensible
  {
    public MoveToCityAck() {}
    
    /// <summary>
    /// Uses the same number and type as the city_id in MoveToCityReq, so the value decodes
    /// identically from either message.
    /// </summary>
    private uint _city_id;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    
    /// <summary>
    /// Zero matches the default and is not sent, so a reader gets 0 both when the sender wrote 0
    /// and when the field was absent. A negative error_no is encoded as a ten-byte varint.
    /// </summary>
    private int _error_no;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error_no
    {
      get { return _error_no; }
      set { _error_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetCurCityReq")]
  [global::System.Serializable]
  public partial class GetCurCityReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// With no declared fields, this message serializes to zero bytes unless its extension object
    /// holds unknown fields.
    /// </summary>
    public GetCurCityReq() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetCurCityAck")]
  [global::System.Serializable]
  public partial class GetCurCityAck : global::ProtoBuf.IExtensible
  {
    public GetCurCityAck() {}
    
    private uint _city_id;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

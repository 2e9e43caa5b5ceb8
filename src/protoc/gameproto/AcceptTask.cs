/*
 * Defines protobuf-net message contracts for accepted tasks. CurAcceptTask is the per-task record
 * with id, state and npc_id. UpdateAcceptTask embeds one CurAcceptTask, AcceptTaskList repeats
 * them, and GetTaskContent carries only a task_id. Every type holds data only and has a
 * parameterless constructor for the deserializer. Each also keeps wire fields it does not declare
 * in a lazily created extension object, so they survive a read and rewrite.
 */
namespace protoc.gameproto {
  [global::ProtoBuf.ProtoContract(Name=@"CurAcceptTask")]
  [global::System.Serializable]
  public partial class CurAcceptTask : global::ProtoBuf.IExtensible
  {
    public CurAcceptTask() {}
    
    /// <summary>
    /// Only field number 1 identifies this value on the wire, not the property name. With
    /// IsRequired false and a default of 0, an id of 0 is not written, and a missing field leaves
    /// it at 0. Example: id 300 encodes as the bytes 08 AC 02.
    /// </summary>
    private uint _id;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative state such as -1 takes ten bytes instead
    /// of one.
    /// </summary>
    private int _state;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    
    private int _npc_id;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }
    /// <summary>
    /// Starts null and is created by GetExtensionObject only when createIfMissing is true. It holds
    /// fields whose numbers this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UpdateAcceptTask")]
  [global::System.Serializable]
  public partial class UpdateAcceptTask : global::ProtoBuf.IExtensible
  {
    public UpdateAcceptTask() {}
    
    /// <summary>
    /// A null task is not written, and a message without field 1 leaves task null, so readers must
    /// check it before use.
    /// </summary>
    private protoc.gameproto.CurAcceptTask _task;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public protoc.gameproto.CurAcceptTask task
    {
      get { return _task; }
      set { _task = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"AcceptTaskList")]
  [global::System.Serializable]
  public partial class AcceptTaskList : global::ProtoBuf.IExtensible
  {
    public AcceptTaskList() {}
    
    /// <summary>
    /// Readonly and initialized here because the property has no setter, so the deserializer
    /// appends each received field-1 entry to this existing list. Each task is its own
    /// length-delimited sub-message under tag byte 0A, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<protoc.gameproto.CurAcceptTask> _tasks = new global::System.Collections.Generic.List<protoc.gameproto.CurAcceptTask>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<protoc.gameproto.CurAcceptTask> tasks
    {
      get { return _tasks; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetTaskContent")]
  [global::System.Serializable]
  public partial class GetTaskContent : global::ProtoBuf.IExtensible
  {
    public GetTaskContent() {}
    
    private uint _task_id;
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning disable CS1591, CS0612, CS3021
namespace protoc.tableconfig {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardList")]
  public partial class CardList : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Stays null until protobuf-net requests it with createIfMissing set; after that it holds the
    /// unknown fields read from the wire.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::protoc.tableconfig.CardRecord> _record = new global::System.Collections.Generic.List<global::protoc.tableconfig.CardRecord>();
    [global::ProtoBuf.ProtoMember(1, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::protoc.tableconfig.CardRecord> record {
      get { return _record; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseLearn")]
  public partial class BaseLearn : global::ProtoBuf.IExtensible {
    private int _quality = default(int);
    private ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<int> _level_val = new System.Collections.Generic.List<int>();
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative quality takes ten bytes.
    /// Because DefaultValue is zero, protobuf-net does not write the field when quality is 0, and a
    /// reader that finds no field leaves it at 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality {
      get { return _quality; }
      set { _quality = value; }
    }
    /// <summary>
    /// Not marked packed, so each element is written with its own field-2 tag; repeated occurrences
    /// on the wire are appended in order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"level_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> level_val {
      get { return _level_val; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseLearnList")]
  public partial class BaseLearnList : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::protoc.tableconfig.BaseLearn> _record = new global::System.Collections.Generic.List<global::protoc.tableconfig.BaseLearn>();
    [global::ProtoBuf.ProtoMember(1, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::protoc.tableconfig.BaseLearn> record {
      get { return _record; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DogKindNameList")]
  public partial class DogKindNameList : global::ProtoBuf.IExtensible {
    private ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::protoc.tableconfig.DogKindName> _list = new global::System.Collections.Generic.List<global::protoc.tableconfig.DogKindName>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::protoc.tableconfig.DogKindName> list {
      get { return _list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#pragma warning restore CS1591, CS0612, CS3021

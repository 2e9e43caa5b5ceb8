/*
 * Declares one flat protobuf-net message with fourteen scalar fields. It holds two uint ids, five
 * uint values named wu, fang, minjie, zhi and ren, current and max binglizhi, signed x and y,
 * keep_item, level and xin. All the fields use field numbers 1 through 14, so every key fits in
 * one byte. Each field equal to its default of 0 is left off the wire, so an all-zero WarArm
 * serializes to no bytes.
 */
using System;
namespace protoc.gameproto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarArm")]
  public partial class WarArm : global::ProtoBuf.IExtensible
  {
    public WarArm() {}
    
    /// <summary>
    /// obj_id is a uint at field 1, with key byte 0x08.
    /// </summary>
    private uint _obj_id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"obj_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint obj_id
    {
      get { return _obj_id; }
      set { _obj_id = value; }
    }

    private uint _card_id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint card_id
    {
      get { return _card_id; }
      set { _card_id = value; }
    }

    private uint _wu = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint wu
    {
      get { return _wu; }
      set { _wu = value; }
    }

    private uint _fang = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fang", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fang
    {
      get { return _fang; }
      set { _fang = value; }
    }

    private uint _minjie = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"minjie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint minjie
    {
      get { return _minjie; }
      set { _minjie = value; }
    }

    private uint _zhi = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"zhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint zhi
    {
      get { return _zhi; }
      set { _zhi = value; }
    }

    private uint _ren = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ren", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ren
    {
      get { return _ren; }
      set { _ren = value; }
    }

    /// <summary>
    /// binglizhi and max_binglizhi are independent fields; nothing in this class keeps binglizhi at
    /// or below max_binglizhi.
    /// </summary>
    private uint _binglizhi = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint binglizhi
    {
      get { return _binglizhi; }
      set { _binglizhi = value; }
    }

    private uint _max_binglizhi = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"max_binglizhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint max_binglizhi
    {
      get { return _max_binglizhi; }
      set { _max_binglizhi = value; }
    }

    /// <summary>
    /// x and y are signed. A negative x such as -1 is written as key 0x50 (field 10) plus a 10-byte
    /// varint, while 0 is not written at all.
    /// </summary>
    private int _x = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    /// <summary>
    /// y uses field 11 (key 0x58) and has the same sign-extension cost as x.
    /// </summary>
    private int _y = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    /// <summary>
    /// keep_item uses field 12, key byte 0x60 ((12 &lt;&lt; 3) | 0).
    /// </summary>
    private uint _keep_item = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"keep_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint keep_item
    {
      get { return _keep_item; }
      set { _keep_item = value; }
    }

    private uint _level = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    
    /// <summary>
    /// xin is at field 14. Field numbers up to 15 have one-byte keys, so a new field numbered 16 or
    /// higher would need a two-byte key.
    /// </summary>
    private uint _xin = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"xin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint xin
    {
      get { return _xin; }
      set { _xin = value; }
    }
    /// <summary>
    /// Unknown fields of a WarArm are kept here, so they survive a read and write back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

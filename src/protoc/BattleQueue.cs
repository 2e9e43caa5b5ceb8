/*
 * Describes one queue as nine protobuf fields, tagged 1 to 9: eight integers and a string. Any
 * field equal to its default (0 or the empty string) is skipped on write, and on read a missing
 * field keeps its initializer value. BattleQueuePair nests two of these as sub-messages.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace protoc
{
namespace gameproto
{

[Serializable, ProtoContract(Name = @"BattleQueue")]
public partial class BattleQueue : IExtensible
{
    public BattleQueue() {}
    

    /// <summary>
    /// All int fields here use plain varint encoding. A value of 300 is written as the two bytes AC
    /// 02 after the tag, while any negative value costs ten bytes.
    /// </summary>
    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Starts as the empty string rather than null, matching DefaultValue(""), so an empty name is
    /// not written and an absent name reads back as "". It is encoded as length-prefixed UTF-8.
    /// </summary>
    private string _name = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private int _cardid = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"cardid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int cardid
    {
      get { return _cardid; }
      set { _cardid = value; }
    }

    /// <summary>
    /// The only 64-bit field: a varint of up to ten bytes, with 0 omitted on write.
    /// </summary>
    private long _score = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long score
    {
      get { return _score; }
      set { _score = value; }
    }

    private int _masterid = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"masterid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int masterid
    {
      get { return _masterid; }
      set { _masterid = value; }
    }

    /// <summary>
    /// Shares its name and type with BattleYingDi.yingdiid, but here it is tag 6, so the two
    /// messages are not wire-compatible by position.
    /// </summary>
    private int _yingdiid = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"yingdiid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int yingdiid
    {
      get { return _yingdiid; }
      set { _yingdiid = value; }
    }

    private int _member_number = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"member_number", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int member_number
    {
      get { return _member_number; }
      set { _member_number = value; }
    }

    private int _weather = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"weather", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int weather
    {
      get { return _weather; }
      set { _weather = value; }
    }

    private int _scene = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"scene", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int scene
    {
      get { return _scene; }
      set { _scene = value; }
    }

  /// <summary>
  /// Unknown tags read from the wire are held here and re-emitted on write; nothing is allocated
  /// unless createIfMissing is true.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
}

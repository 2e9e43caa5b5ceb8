/*
 * Defines the protobuf-net message contracts for the trade market. They cover searching and
 * browsing listings, paging through a player's purchases, completed trades and listed goods,
 * reclaiming a purchased item, and listing or buying an item. Requests and acknowledgements come
 * as name-matched pairs: paged requests send one page number, and the matching Ack returns rows
 * plus curpage and pagesum, while the reclaim and listing acknowledgements repeat the request's
 * identifiers next to an err_no. Every scalar member is optional and carries a DefaultValue equal
 * to its initial value, so protobuf-net leaves zero, false and empty-string values off the wire,
 * and a reader cannot tell them from absent fields. Repeated members are get-only lists that
 * deserialization fills in place, and each class keeps its own extension store so unknown fields
 * survive a read and rewrite.
 */
namespace protoc.gameproto
{
  #region Messages

  #region 发送获取指定符合条件的交易纳新列表
  /// <summary>
  /// Search filter with sixteen optional fields; a filter left at its default is never written, so
  /// the receiver sees it exactly as an unset value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchTradeGoodsReq")]
  public class SearchTradeGoodsReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The parameterless constructor lets protobuf-net create the instance before assigning what it
    /// reads; members absent from the stream keep their initial defaults.
    /// </summary>
    public SearchTradeGoodsReq() {}
    
    /// <summary>
    /// Signed int as a plain varint (TwosComplement, not zigzag): non-negative values take one to
    /// five bytes, but a negative value is written as a ten-byte varint.
    /// </summary>
    private int _pingzhi = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pingzhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pingzhi
    {
      get { return _pingzhi; }
      set { _pingzhi = value; }
    }
    /// <summary>
    /// With the value 0 this tag is skipped on write because it equals the DefaultValue, so a
    /// sender cannot transmit an explicit 0 that differs from absence.
    /// </summary>
    private int _zhiye = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"zhiye", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int zhiye
    {
      get { return _zhiye; }
      set { _zhiye = value; }
    }
    /// <summary>
    /// Tags 1 to 3 share one encoding; switching any of them to a zigzag format would change the
    /// bytes and break peers still reading plain varints.
    /// </summary>
    private int _bingzhong = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bingzhong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bingzhong
    {
      get { return _bingzhong; }
      set { _bingzhong = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four little-endian bytes under the 32-bit wire type whatever
    /// its magnitude; 0 is skipped like the other defaults.
    /// </summary>
    private float _cost = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float cost
    {
      get { return _cost; }
      set { _cost = value; }
    }
    /// <summary>
    /// Strings are length-prefixed UTF-8. The empty string matches the DefaultValue and is not
    /// written, and assigning null also writes nothing, so in both cases a receiver reads back the
    /// initial empty string.
    /// </summary>
    private string _armname = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"armname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string armname
    {
      get { return _armname; }
      set { _armname = value; }
    }
    /// <summary>
    /// exploit_min and exploit_max travel as separate optional unsigned varints under tags 6 and 7;
    /// no code here ties the two together or orders them.
    /// </summary>
    private uint _exploit_min = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"exploit_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint exploit_min
    {
      get { return _exploit_min; }
      set { _exploit_min = value; }
    }
    private uint _exploit_max = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"exploit_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint exploit_max
    {
      get { return _exploit_max; }
      set { _exploit_max = value; }
    }
    /// <summary>
    /// np_min and np_max mirror the exploit pair under tags 8 and 9; a bound of 0 is
    /// indistinguishable from a missing one on the wire.
    /// </summary>
    private uint _np_min = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"np_min", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint np_min
    {
      get { return _np_min; }
      set { _np_min = value; }
    }
    private uint _np_max = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"np_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint np_max
    {
      get { return _np_max; }
      set { _np_max = value; }
    }
    /// <summary>
    /// The page requested; the Ack reports its own curpage under tag 2, so the client can compare
    /// the two to see which page it actually got.
    /// </summary>
    private uint _curpage = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"curpage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint curpage
    {
      get { return _curpage; }
      set { _curpage = value; }
    }
    /// <summary>
    /// A second free-text filter, with the same empty-string and null handling as armname at tag 5.
    /// </summary>
    private string _skillname = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"skillname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string skillname
    {
      get { return _skillname; }
      set { _skillname = value; }
    }
    /// <summary>
    /// A bool is encoded as a varint 0 or 1; false is the default and is omitted, so only true
    /// values appear in the payload.
    /// </summary>
    private bool _btrade = default(bool);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"btrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool btrade
    {
      get { return _btrade; }
      set { _btrade = value; }
    }
    /// <summary>
    /// Tag 13 boolean; like btrade, only a true value is serialized.
    /// </summary>
    private bool _bafford = default(bool);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bafford", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool bafford
    {
      get { return _bafford; }
      set { _bafford = value; }
    }
    /// <summary>
    /// Unsigned here and in most messages, but an int in PutArmOnSellReq.
    /// </summary>
    private uint _currency_kind = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    /// <summary>
    /// Tag 15 unsigned filter; 0 is omitted like every other default.
    /// </summary>
    private uint _level = default(uint);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// The highest tag in this message is 16. New members should take numbers above it, because
    /// reusing an existing tag makes old and new peers misread each other's bytes.
    /// </summary>
    private uint _xin = default(uint);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"xin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint xin
    {
      get { return _xin; }
      set { _xin = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare. It stays null until protobuf-net asks
    /// for it with createIfMissing true, and its contents are written back on serialize, so unknown
    /// data survives a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through IExtensible.
    /// Extensible.GetExtensionObject allocates the store through the ref argument when
    /// createIfMissing is true; otherwise it returns whatever is already there, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 发送获取指定符合条件的交易纳新列表
  #region 返回指定符合条件的交易纳新列表
  /// <summary>
  /// Result page for a search: rows at tag 1, followed by the page position and the total page
  /// count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchTradeGoodsAck")]
  public class SearchTradeGoodsAck : global::ProtoBuf.IExtensible
  {
    public SearchTradeGoodsAck() {}
    
    /// <summary>
    /// The list is readonly with only a getter, so protobuf-net adds decoded rows to this existing
    /// list instead of replacing it. Deserializing into an object that already holds rows therefore
    /// appends to them. A missing tag leaves the list empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TradeData> _tradegoods = new global::System.Collections.Generic.List<TradeData>();
    /// <summary>
    /// An unpacked repeated sub-message field: each row is its own length-delimited record under
    /// tag 1, so rows keep the order in which they were written. An empty list writes no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"tradegoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TradeData> tradegoods
    {
      get { return _tradegoods; }
    }

    /// <summary>
    /// Echo of the page number; omitted when 0.
    /// </summary>
    private uint _curpage = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curpage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint curpage
    {
      get { return _curpage; }
      set { _curpage = value; }
    }
    /// <summary>
    /// Total number of pages. Together with curpage it bounds paging: curpage 2 with pagesum 5
    /// leaves three later pages to fetch.
    /// </summary>
    private uint _pagesum = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pagesum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pagesum
    {
      get { return _pagesum; }
      set { _pagesum = value; }
    }
    /// <summary>
    /// Extension store, handled the same way as in SearchTradeGoodsReq.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 返回指定符合条件的交易纳新列表
  #region 返回玩家选择查看绶器，神兵，传奇，神将交易列表
  /// <summary>
  /// Same three tags and types as SearchTradeGoodsAck, so the two payloads are byte-compatible and
  /// differ only in the type a receiver decodes them as.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterTradeUIAck")]
  public class EnterTradeUIAck : global::ProtoBuf.IExtensible
  {
    public EnterTradeUIAck() {}
    
    /// <summary>
    /// Filled in place on read, like every get-only list in this namespace; clear it or use a fresh
    /// instance before reusing it for another page.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TradeData> _tradegoods = new global::System.Collections.Generic.List<TradeData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tradegoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TradeData> tradegoods
    {
      get { return _tradegoods; }
    }

    private uint _curpage = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curpage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint curpage
    {
      get { return _curpage; }
      set { _curpage = value; }
    }
    /// <summary>
    /// A pagesum of 0 is not written, so an empty result may arrive with no page fields at all.
    /// </summary>
    private uint _pagesum = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pagesum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pagesum
    {
      get { return _pagesum; }
      set { _pagesum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 返回玩家选择查看绶器，神兵，传奇，神将交易列表
  #region 交易表
  /// <summary>
  /// One purchase row: the listing id, an end time, a price and the currency it is quoted in.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TradingGoodsData")]
  public class TradingGoodsData : global::ProtoBuf.IExtensible
  {
    public TradingGoodsData() {}
    
    /// <summary>
    /// A 64-bit id sent as an unsigned varint; large ids cost up to ten bytes, and 0 is not sent at
    /// all.
    /// </summary>
    private ulong _id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Signed 64-bit end_time sent as a plain varint; nothing here fixes its unit, so producers and
    /// consumers must agree on it.
    /// </summary>
    private long _end_time = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// Unsigned price, paired with currency_kind below, which gives the amount its meaning.
    /// </summary>
    private uint _price = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint price
    {
      get { return _price; }
      set { _price = value; }
    }
    /// <summary>
    /// This field has no initializer, but an unassigned uint is 0 and matches its DefaultValue, so
    /// it behaves like the fields that assign default(uint) explicitly.
    /// </summary>
    private uint _currency_kind;
    /// <summary>
    /// Tag 14 rather than the next number, 4. Peers must use 14 to exchange this value, and tags 4
    /// to 13 are unused in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 交易表
  #region 玩家购买的交易物品
  /// <summary>
  /// Page request for the player's purchased items; a pagenumber of 0 is the default and is not
  /// sent, so the body can be empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTradingGoodsReq")]
  public class GetTradingGoodsReq : global::ProtoBuf.IExtensible
  {
    public GetTradingGoodsReq() {}
    
    /// <summary>
    /// One unsigned varint at tag 1, the same shape as the other page requests in this namespace.
    /// </summary>
    private uint _pagenumber = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pagenumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pagenumber
    {
      get { return _pagenumber; }
      set { _pagenumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 玩家购买的交易物品
  #region 返回玩家购买的交易
  /// <summary>
  /// Page of purchase rows with position and page count, plus datasum.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTradeingGoodsAck")]
  public class GetTradeingGoodsAck : global::ProtoBuf.IExtensible
  {
    public GetTradeingGoodsAck() {}
    
    /// <summary>
    /// The rows are TradingGoodsData, a different row type from the one the search and browse Acks
    /// use.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TradingGoodsData> _tradegoods = new global::System.Collections.Generic.List<TradingGoodsData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tradegoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TradingGoodsData> tradegoods
    {
      get { return _tradegoods; }
    }

    private uint _curpage = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curpage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint curpage
    {
      get { return _curpage; }
      set { _curpage = value; }
    }
    private uint _pagesum = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pagesum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pagesum
    {
      get { return _pagesum; }
      set { _pagesum = value; }
    }
    /// <summary>
    /// datasum appears only in this Ack. Like curpage and pagesum it is omitted when 0, so an empty
    /// result can arrive as an empty message.
    /// </summary>
    private uint _datasum = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"datasum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint datasum
    {
      get { return _datasum; }
      set { _datasum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 返回玩家购买的交易

  #region 玩家已购表
  /// <summary>
  /// A completed-trade row: goods id, card id, state, sale price, award, a last time and currency.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinishTradeData")]
  public class FinishTradeData : global::ProtoBuf.IExtensible
  {
    public FinishTradeData() {}
    
    private ulong _goodsid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong goodsid
    {
      get { return _goodsid; }
      set { _goodsid = value; }
    }
    /// <summary>
    /// card_id is 32-bit while goodsid is 64-bit; they are separate identifiers under separate
    /// tags.
    /// </summary>
    private uint _card_id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint card_id
    {
      get { return _card_id; }
      set { _card_id = value; }
    }
    /// <summary>
    /// trade_state is a bare number whose values are defined outside this message; a missing field
    /// reads back as 0.
    /// </summary>
    private uint _trade_state = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"trade_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint trade_state
    {
      get { return _trade_state; }
      set { _trade_state = value; }
    }
    private uint _sell_price = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }
    /// <summary>
    /// award, like the other amounts here, is unsigned, so it cannot carry negative values.
    /// </summary>
    private uint _award = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint award
    {
      get { return _award; }
      set { _award = value; }
    }
    /// <summary>
    /// lasttime is a signed 64-bit varint; no code here converts it or fixes its unit.
    /// </summary>
    private long _lasttime = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lasttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long lasttime
    {
      get { return _lasttime; }
      set { _lasttime = value; }
    }
    /// <summary>
    /// Tag 14 again, matching TradingGoodsData and SearchTradeGoodsReq; tags 7 to 13 are unused in
    /// this class.
    /// </summary>
    private uint _currency_kind = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 玩家已购表
  #region 发送查询玩家已购交易
  /// <summary>
  /// Page request for completed trades, laid out exactly like GetTradingGoodsReq with one uint at
  /// tag 1. The bytes alone do not say which list is wanted; the receiver must know the type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFinishTradeGoodsReq")]
  public class GetFinishTradeGoodsReq : global::ProtoBuf.IExtensible
  {
    public GetFinishTradeGoodsReq() {}
    
    private uint _pagenumber = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pagenumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pagenumber
    {
      get { return _pagenumber; }
      set { _pagenumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 发送查询玩家已购交易
  #region 返回交易已购交易
  /// <summary>
  /// Page of completed trades: FinishTradeData rows under tag 1, then curpage and pagesum, with no
  /// datasum, unlike GetTradeingGoodsAck.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFinishTradeGoodsAck")]
  public class GetFinishTradeGoodsAck : global::ProtoBuf.IExtensible
  {
    public GetFinishTradeGoodsAck() {}
    
    /// <summary>
    /// Appended to on read, like the other get-only lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FinishTradeData> _tradedata = new global::System.Collections.Generic.List<FinishTradeData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tradedata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FinishTradeData> tradedata
    {
      get { return _tradedata; }
    }

    private uint _curpage = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curpage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint curpage
    {
      get { return _curpage; }
      set { _curpage = value; }
    }
    private uint _pagesum = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pagesum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pagesum
    {
      get { return _pagesum; }
      set { _pagesum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 返回交易已购交易
  #region 找回玩家购买的交易物品
  /// <summary>
  /// Asks to reclaim one purchased item by goodsid; a goodsid of 0 is omitted, which leaves an
  /// empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTradeGoodsAwardReq")]
  public class GetTradeGoodsAwardReq : global::ProtoBuf.IExtensible
  {
    public GetTradeGoodsAwardReq() {}
    
    private ulong _goodsid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong goodsid
    {
      get { return _goodsid; }
      set { _goodsid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 找回玩家购买的交易物品
  #region 返回找回结果
  /// <summary>
  /// Reclaim result: an error number and the goodsid it concerns, so a reply can be matched to its
  /// request by id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTradeGoodsAwardAck")]
  public class GetTradeGoodsAwardAck : global::ProtoBuf.IExtensible
  {
    public GetTradeGoodsAwardAck() {}
    
    /// <summary>
    /// err_no is signed. A value of 0 is the default and is not written, so a reply with 0 carries
    /// only goodsid, and a negative code costs ten bytes as a plain varint.
    /// </summary>
    private int _err_no = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    /// <summary>
    /// Here goodsid is at tag 2, because err_no takes tag 1 in this message.
    /// </summary>
    private ulong _goodsid = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong goodsid
    {
      get { return _goodsid; }
      set { _goodsid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 返回找回结果

  #region 上架数据
  /// <summary>
  /// One item the player has listed: its goods id, card id, asking price and currency.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SellGoodsData")]
  public class SellGoodsData : global::ProtoBuf.IExtensible
  {
    public SellGoodsData() {}
    
    private ulong _goodsid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong goodsid
    {
      get { return _goodsid; }
      set { _goodsid = value; }
    }
    private uint _card_id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint card_id
    {
      get { return _card_id; }
      set { _card_id = value; }
    }
    /// <summary>
    /// sell_price is unsigned; a price of 0 is not sent and reads back as 0.
    /// </summary>
    private uint _sell_price = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }
    /// <summary>
    /// Here currency_kind sits at tag 4, not 14 as in TradingGoodsData and FinishTradeData. Tags
    /// are scoped to each message, so code that copies between these types must map the field by
    /// name, not by number.
    /// </summary>
    private uint _currency_kind = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 上架数据
  #region 去取玩家已上架物品
  /// <summary>
  /// Page request for the player's listed items, the same single-uint shape as the other page
  /// requests.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSellGoodsDataReq")]
  public class GetSellGoodsDataReq : global::ProtoBuf.IExtensible
  {
    public GetSellGoodsDataReq() {}
    
    private uint _pagenumber = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pagenumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pagenumber
    {
      get { return _pagenumber; }
      set { _pagenumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 去取玩家已上架物品
  #region 返回玩家已上架物品
  /// <summary>
  /// Page of SellGoodsData rows with curpage and pagesum.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSellGoodsDataAck")]
  public class GetSellGoodsDataAck : global::ProtoBuf.IExtensible
  {
    public GetSellGoodsDataAck() {}
    
    /// <summary>
    /// Rows are added to this list in the order they arrive; an empty page leaves it empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SellGoodsData> _selldata = new global::System.Collections.Generic.List<SellGoodsData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"selldata", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SellGoodsData> selldata
    {
      get { return _selldata; }
    }

    private uint _curpage = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curpage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint curpage
    {
      get { return _curpage; }
      set { _curpage = value; }
    }
    private uint _pagesum = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pagesum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pagesum
    {
      get { return _pagesum; }
      set { _pagesum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 返回玩家已上架物品
  #region 交易所找回购买物品
  /// <summary>
  /// Carries only the goodsid of a reclaimed purchase, at tag 1. It has no error field, unlike
  /// GetTradeGoodsAwardAck, which puts goodsid at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddTradeGddosAwardNft")]
  public class AddTradeGddosAwardNft : global::ProtoBuf.IExtensible
  {
    public AddTradeGddosAwardNft() {}
    
    private ulong _goodsid = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong goodsid
    {
      get { return _goodsid; }
      set { _goodsid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 交易所找回购买物品

  #region 上架绶器，神兵，传奇，神将到交易所
  /// <summary>
  /// Listing request: the item id, its kind, the asking price, how long it stays on sale and the
  /// currency.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PutArmOnSellReq")]
  public class PutArmOnSellReq : global::ProtoBuf.IExtensible
  {
    public PutArmOnSellReq() {}
    
    /// <summary>
    /// arm_id and object_kind at tags 1 and 2 reappear in PutArmOnSellAck under the same tags and
    /// types.
    /// </summary>
    private ulong _arm_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }
    /// <summary>
    /// object_kind separates item categories by number; this message does not define the mapping.
    /// </summary>
    private uint _object_kind = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint object_kind
    {
      get { return _object_kind; }
      set { _object_kind = value; }
    }
    private uint _sell_price = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }
    /// <summary>
    /// keep_sell_time is signed and has no unit here; a value of 0 is omitted, so the receiver
    /// cannot tell a zero duration from an unset one.
    /// </summary>
    private int _keep_sell_time = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"keep_sell_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int keep_sell_time
    {
      get { return _keep_sell_time; }
      set { _keep_sell_time = value; }
    }
    /// <summary>
    /// A signed int at tag 5, unlike the uint currency_kind fields elsewhere. For non-negative
    /// values int and uint produce identical varint bytes, while a negative value is written as a
    /// ten-byte varint.
    /// </summary>
    private int _currency_kind = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currency_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int currency_kind
    {
      get { return _currency_kind; }
      set { _currency_kind = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 上架绶器，神兵，传奇，神将到交易所
  #region 上架返回
  /// <summary>
  /// Listing result: echoes arm_id and object_kind at the request's tags 1 and 2 and adds err_no at
  /// tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PutArmOnSellAck")]
  public class PutArmOnSellAck : global::ProtoBuf.IExtensible
  {
    public PutArmOnSellAck() {}
    
    private ulong _arm_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }
    private uint _object_kind = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint object_kind
    {
      get { return _object_kind; }
      set { _object_kind = value; }
    }
    /// <summary>
    /// A value of 0 is the default and is omitted, so a reply with err_no 0 holds only the two
    /// identifiers.
    /// </summary>
    private int _err_no = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"err_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int err_no
    {
      get { return _err_no; }
      set { _err_no = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 上架返回
  #region 购买绶器，神兵，传奇，神将
  /// <summary>
  /// Purchase request naming one listed item by arm_id; with an arm_id of 0 the message is empty on
  /// the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyArmInExchangeReq")]
  public class BuyArmInExchangeReq : global::ProtoBuf.IExtensible
  {
    public BuyArmInExchangeReq() {}
    
    /// <summary>
    /// Same tag 1 and unsigned 64-bit encoding as arm_id in the listing messages, so an id read
    /// from one can be sent here unchanged.
    /// </summary>
    private ulong _arm_id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong arm_id
    {
      get { return _arm_id; }
      set { _arm_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion 购买绶器，神兵，传奇，神将
  #endregion
  
}

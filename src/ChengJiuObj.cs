/*
 * Holds the latest server data for one achievement category together with selection state. Config
 * items and kind sit in public fields that this class leaves as given.
 */
using protoc.gameproto;
using System.Collections.Generic;
using pEntitys.xml;

public class ChengJiuObj
{
    public ChenJiuData CJDataRecord;
    /// <summary>
    /// The type and the selected kind both start at 1.
    /// </summary>
    public int ChengJiuType = 1;
    public int ChengJiuKindBySelect = 1;

    public List<ChenjiuConfig.chenjiuItem> ChengjiuItem;
    public ChenjiuConfig.chenjiuKind ChengjiuKind = new ChenjiuConfig.chenjiuKind();
    
    public ChengJiuObj(ChenJiuData datarecord)
    {
        this.CJDataRecord = datarecord;
        // A null record is kept as is, and Kind then throws until Update supplies data.
        if (CJDataRecord == null)
        {
            return;
        }
    }

    public int Kind
    {
        get
        {
            return (int)CJDataRecord.kind;
        }
    }

    /// <summary>
    /// Null input is ignored, so the previous record stays.
    /// </summary>
    public void Update(ChenJiuData data)
    {
        if (data == null)
        {
            return;
        }
        this.CJDataRecord = data;
    }
}

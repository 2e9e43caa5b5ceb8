/*
 * Copies one achievement kind from config and builds a ChengJiuDataObj for each of its items.
 */
using System.Collections.Generic;
using pEntitys.xml;

public class ChengjiuKindObj
{
    public List<ChengJiuDataObj> ChengJiuList = new List<ChengJiuDataObj>();
    public int cityid;
    public int id;
    public string name;

    public ChengjiuKindObj(ChenjiuConfig.chenjiuKind kind)
    {
        this.cityid = kind.cityid;
        this.id = kind.id;
        this.name = kind.name;

        // One entry per cjitem pair, in the dictionary's enumeration order.
        foreach (KeyValuePair<int, ChenjiuConfig.chenjiuItem> kv in kind.cjitem)
        {
            ChengJiuDataObj cjobj = new ChengJiuDataObj(kv.Value);
            this.ChengJiuList.Add(cjobj);
        }
    }
}

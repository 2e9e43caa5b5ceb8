/*
 * Holds readme text for UI screens. A shared ReadmeConfig instance registers named text styles
 * and, per UI key, a title with styled text lines. Each text line resolves its style by name from
 * that instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class ReadmeTextStyle
{
    public string name;
    public int fontsize;
    public Color color;
}

[Serializable]
public class ReadmeTextItem
{
    public string styleName;
    public string text;
    public TextAlignment align;
    /// <summary>
    /// Looked up on every read from ReadmeConfig.me.Styles, so styleName must match a registered
    /// key such as "title1" or "content".
    /// </summary>
    public ReadmeTextStyle style
    {
        get
        {
            return ReadmeConfig.me.Styles[styleName];
        }
    }
}

[Serializable]
public class ReadData
{
    public string title;
    public string ui;
    public List<ReadmeTextItem> items = new List<ReadmeTextItem>();
}

public class ReadmeConfig
{
    public static ReadmeConfig me = new ReadmeConfig();
    public SerializableDictionary<string, ReadmeTextStyle> Styles = new SerializableDictionary<string, ReadmeTextStyle>();
    public SerializableDictionary<string, ReadData> ReadDict = new SerializableDictionary<string, ReadData>();
    public ReadmeConfig()
    {
        ReadmeTextStyle s = new ReadmeTextStyle();
        s.color = Color.red;
        s.fontsize = 36;
        s.name = "title1";
        Styles.Add(s.name, s);
        s = new ReadmeTextStyle();
        s.color = Color.black;
        s.fontsize = 26;
        s.name = "content";
        Styles.Add(s.name, s);
        {
            ReadData d = new ReadData();
            d.ui = UI.BianDui;
            d.title = "编队";
            ReadDict.Add(UI.BianDui, d);
            ReadmeTextItem item = new ReadmeTextItem();
            d.items.Add(item);
            item.styleName = "title1";
            item.text = "编队/战斗规则：";
            item.align=TextAlignment.Left;
            item = new ReadmeTextItem();
            d.items.Add(item);
            item.text = "测试测试测试测试测试测试测试测试竞技编队不会消耗道具";
            item.styleName = "content";
            item.align = TextAlignment.Left;
        }
    }
}

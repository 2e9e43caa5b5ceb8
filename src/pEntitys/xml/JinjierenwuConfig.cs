/*
 * Parses XML text into three tables: /root/condition and /root/award elements become id-to-text
 * dictionaries, and /root/jinjierenwu/kind elements become kinds that group task items. Every item
 * is also registered in the flat JinjierenwuItems table, which requires item ids to be unique
 * across all kinds. Kinds are keyed by their auto_increment attribute rather than their id, and
 * kinds sharing that value are merged into the first one read. LoadXml fills the tables in a fixed
 * order and none is cleared, so loading twice throws on the first repeated key.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace pEntitys.xml
{
    public class JinjierenwuConfig :pEntitys.Base.BaseXmlConfig
    {
        public static readonly JinjierenwuConfig me = new JinjierenwuConfig();

        public Dictionary<int, string> jinjielistDict = new Dictionary<int, string>();
        public Dictionary<int, string> jinjieawardDict = new Dictionary<int, string>();
        /// <summary>
        /// Keyed by auto_increment, not by kind id; each entry's jinjieItemDict may combine items
        /// from several kind elements.
        /// </summary>
        public Dictionary<int, jinjierenwuKind> jinjiekindDict = new Dictionary<int, jinjierenwuKind>();
        /// <summary>
        /// Flat index of every item across all kinds, sharing the same item objects as the per-kind
        /// dictionaries.
        /// </summary>
        public Dictionary<int, jinjierenwuItem> JinjierenwuItems = new Dictionary<int, jinjierenwuItem>();

        public override void LoadXml(List<string> xmlStr)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xmlStr[0]);

            Loadjinjielist(xd);
            Loadjinjieaward(xd);
            Loadjinjierenwu(xd);
        }

        public void Loadjinjielist(XmlDocument xd)
        {
            XmlNodeList xmlNodeList = xd.SelectNodes("/root/condition/elem");
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                // The first attribute, parsed as a number, is the key and the second attribute's
                // text is the value, whatever their names; a repeated key throws.
                jinjielistDict.Add(int.Parse(xmlNodeList.Item(i).Attributes.Item(0).Value),xmlNodeList.Item(i).Attributes.Item(1).Value);
            }
        }

        public void Loadjinjieaward(XmlDocument xd)
        {
            XmlNodeList xmlNodeList = xd.SelectNodes("/root/award/elem");
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                // Same positional key and value scheme as the condition table.
                jinjieawardDict.Add(int.Parse(xmlNodeList.Item(i).Attributes.Item(0).Value), xmlNodeList.Item(i).Attributes.Item(1).Value);
            }
        }
        public void Loadjinjierenwu(XmlDocument xd)
        {
            XmlNodeList kindNodeList = xd.SelectNodes("/root/jinjierenwu/kind");

            for (int i = 0; i < kindNodeList.Count; i++)
            {
                XmlNodeList xnList = kindNodeList.Item(i).ChildNodes;
                Dictionary<int, jinjierenwuItem> jinjieItemDict = new Dictionary<int, jinjierenwuItem>();
                for (int j = 0; j < xnList.Count; j++)
                {
                    jinjierenwuItem jinjierenwuItem = new jinjierenwuItem();
                    // id
                    XmlAttribute xmlAttribute = null;

                    // Each attribute is optional: when it is absent or empty the field keeps its
                    // default, 0 for id and null for the text fields.
                    xmlAttribute = xnList.Item(j).Attributes["id"];
                    if ((null != xmlAttribute) && (!string.IsNullOrEmpty(xmlAttribute.Value)))
                    {
                        jinjierenwuItem.id = int.Parse(xmlAttribute.Value);
                    }
                    // name
                    xmlAttribute = xnList.Item(j).Attributes["name"];
                    if ((null != xmlAttribute) && (!string.IsNullOrEmpty(xmlAttribute.Value)))
                    {
                        jinjierenwuItem.name = xmlAttribute.Value;
                    }

                    // startcondition
                    xmlAttribute = xnList.Item(j).Attributes["startcondition"];
                    if ((null != xmlAttribute) && (!string.IsNullOrEmpty(xmlAttribute.Value)))
                    {
                        jinjierenwuItem.startcondition = xmlAttribute.Value;
                    }

                    // endcondition
                    xmlAttribute = xnList.Item(j).Attributes["endcondition"];
                    if ((null != xmlAttribute) && (!string.IsNullOrEmpty(xmlAttribute.Value)))
                    {
                        jinjierenwuItem.endcondition = xmlAttribute.Value;
                    }

                    // descend
                    xmlAttribute = xnList.Item(j).Attributes["descend"];
                    if ((null != xmlAttribute) && (!string.IsNullOrEmpty(xmlAttribute.Value)))
                    {
                        jinjierenwuItem.descend = xmlAttribute.Value;
                    }

                    // award
                    xmlAttribute = xnList.Item(j).Attributes["award"];
                    if ((null != xmlAttribute) && (!string.IsNullOrEmpty(xmlAttribute.Value)))
                    {
                        jinjierenwuItem.award = xmlAttribute.Value;
                    }

                    // Ids are checked across all kinds, so an item without an id counts as 0 and a
                    // second such item trips this check.
                    if (JinjierenwuItems.ContainsKey(jinjierenwuItem.id))
                    {
                        throw new Exception("重复的进阶任务ID="+jinjierenwuItem.id.ToString());
                    }

                    JinjierenwuItems.Add(jinjierenwuItem.id, jinjierenwuItem);
                    jinjieItemDict.Add(jinjierenwuItem.id, jinjierenwuItem);
                }
                int kindID=int.Parse(kindNodeList.Item(i).Attributes.Item(0).Value);
                // Kind attributes are positional: id, auto_increment, name, type; auto_increment
                // is the second one.
                int auto_increment = int.Parse(kindNodeList.Item(i).Attributes.Item(1).Value);
                // When a kind with the same auto_increment was read earlier, that kind absorbs
                // this element's items and keeps its own id, name and type. For example, kind
                // elements with auto_increment 5 holding items 1, 2 and then item 3 yield one
                // entry under key 5 holding items 1, 2, 3. The global id check above keeps these
                // adds from clashing.
                if (jinjiekindDict.ContainsKey(auto_increment))
                {
                    jinjierenwuKind t_jinjierenwuKind = jinjiekindDict[auto_increment];
                    foreach (var jinjie in jinjieItemDict)
                    {
                        t_jinjierenwuKind.jinjieItemDict.Add(jinjie.Key, jinjie.Value);
                    }
                }
                else
                {
                    jinjierenwuKind kind = new jinjierenwuKind()
                    {
                        id = kindID,
                        auto_increment = int.Parse(kindNodeList.Item(i).Attributes.Item(1).Value),
                        name = kindNodeList.Item(i).Attributes.Item(2).Value,
                        type = int.Parse(kindNodeList.Item(i).Attributes.Item(3).Value),
                        jinjieItemDict = jinjieItemDict,
                    };
                    jinjiekindDict.Add(auto_increment, kind);
                }
            }
        }
        public class jinjierenwuKind
        {
            public int id;
            public int auto_increment;
            public string name;
            public int type;
            public Dictionary<int, jinjierenwuItem> jinjieItemDict;
        }

        public class jinjierenwuItem
        {
            public int id;
            public string name;
            public string startcondition;
            public string endcondition;
            public string descend;
            public string award;
        }
    }
}

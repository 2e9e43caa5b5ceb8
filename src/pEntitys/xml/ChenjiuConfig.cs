/*
 * Parses XML text into a three-level structure: each /root/chijiu element fills one slot of
 * chengjiuKindDict, each of its non-comment children becomes a chenjiuKind keyed by its id, and
 * each grandchild becomes a chenjiuItem keyed by its id inside that kind. LoadXml parses only the
 * first string of its list and hands the document to Loadchenjiu, which rebuilds every slot it
 * reaches. Readers use the data through the shared instance me.
 */
using System.Collections.Generic;
using System.Xml;

namespace pEntitys.xml
{
    public class ChenjiuConfig:pEntitys.Base.BaseXmlConfig
    {
        /// <summary>
        /// Shared instance; LoadXml fills its fields in place, so readers see data only after a
        /// load has run.
        /// </summary>
        public static readonly ChenjiuConfig me = new ChenjiuConfig();
        /// <summary>
        /// Slot i holds the kinds of the i-th /root/chijiu element in document order; the document
        /// may have at most six such elements, and slots past the element count stay null.
        /// </summary>
        public Dictionary<int, chenjiuKind>[] chengjiuKindDict = new Dictionary<int, chenjiuKind>[6];

        public override void LoadXml(List<string> xmlStr)
        {
            XmlDocument xd = new XmlDocument();
            // A null resolver stops the parser from fetching external DTDs or entities named in
            // the text.
            xd.XmlResolver = null;
            xd.LoadXml(xmlStr[0]);
            Loadchenjiu(xd);
        }

        public void Loadchenjiu(XmlDocument xd)
        {
            XmlNodeList xmlNodeList = xd.SelectNodes("/root/chijiu");
            {
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    // A fresh dictionary per slot means a second load replaces, rather than
                    // merges, the kinds held in that slot.
                    chengjiuKindDict[i] = new Dictionary<int, chenjiuKind>();

                    XmlNodeList xnList = xmlNodeList.Item(i).ChildNodes;
                    // 1级称号
                    int count = xnList.Count;
                    for (int j = 0; j < count; j++)
                    {   
                        XmlNode xn = xnList[j];
                        // Comment nodes among the kinds carry no attributes, so they are passed
                        // over before any attribute is read.
                        if (xn.NodeType == XmlNodeType.Comment ) { continue; }
                        XmlNodeList xnList1 = xnList.Item(j).ChildNodes; // 2级 称号
                        Dictionary<int, chenjiuItem> chenjiuDic = new Dictionary<int, chenjiuItem>();
                        for (int iz = 0; iz < xnList1.Count; iz++)
                        {
                            // Each attribute is optional: a missing numeric one becomes 0 and a
                            // missing text one becomes an empty string, while a present but
                            // non-numeric id or chenjiu makes int.Parse throw.
                            chenjiuItem chenjiu = new chenjiuItem()
                            {
                                id = xnList1.Item(iz).Attributes.GetNamedItem("id") != null ? int.Parse(xnList1.Item(iz).Attributes.GetNamedItem("id").Value) : 0,
                                name = xnList1.Item(iz).Attributes.GetNamedItem("name") != null ? xnList1.Item(iz).Attributes.GetNamedItem("name").Value : string.Empty,
                                startcondition = xnList1.Item(iz).Attributes.GetNamedItem("startcondition") != null ? xnList1.Item(iz).Attributes.GetNamedItem("startcondition").Value : string.Empty,
                                descstart = xnList1.Item(iz).Attributes.GetNamedItem("descstart") != null ? xnList1.Item(iz).Attributes.GetNamedItem("descstart").Value : string.Empty,
                                endcondition = xnList1.Item(iz).Attributes.GetNamedItem("endcondition") != null ? xnList1.Item(iz).Attributes.GetNamedItem("endcondition").Value : string.Empty,
                                descend = xnList1.Item(iz).Attributes.GetNamedItem("descend") != null ? xnList1.Item(iz).Attributes.GetNamedItem("descend").Value : string.Empty,
                                chenjiu = xnList1.Item(iz).Attributes.GetNamedItem("chenjiu") != null ? int.Parse(xnList1.Item(iz).Attributes.GetNamedItem("chenjiu").Value) : 0,
                                award = xnList1.Item(iz).Attributes.GetNamedItem("award") != null ? xnList1.Item(iz).Attributes.GetNamedItem("award").Value : string.Empty,
                                relation = xnList1.Item(iz).Attributes.GetNamedItem("relation") != null ? xnList1.Item(iz).Attributes.GetNamedItem("relation").Value : string.Empty,
                                desctheme = xnList1.Item(iz).Attributes.GetNamedItem("desctheme") != null ? xnList1.Item(iz).Attributes.GetNamedItem("desctheme").Value : string.Empty,
                                desc = xnList1.Item(iz).Attributes.GetNamedItem("desc") != null ? xnList1.Item(iz).Attributes.GetNamedItem("desc").Value : string.Empty,
                            };
                            // Add throws on a repeated item id within one kind, including two
                            // items that both lack an id and so share 0.
                            chenjiuDic.Add(chenjiu.id, chenjiu);
                        }

                        // Unlike the item attributes, the kind's id has no fallback: a kind
                        // element without one fails when its Value is read.
                        chenjiuKind chenji = new chenjiuKind()
                        {
                            id = int.Parse(xnList.Item(j).Attributes.GetNamedItem("id").Value),
                            name = xnList.Item(j).Attributes.GetNamedItem("name") != null ? xnList.Item(j).Attributes.GetNamedItem("name").Value : string.Empty,
                            cityid = xnList.Item(j).Attributes.GetNamedItem("cityid") != null ? int.Parse(xnList.Item(j).Attributes.GetNamedItem("cityid").Value) : 0,
                            cjitem = chenjiuDic
                        };
                        // A repeated kind id within the same slot makes Add throw and stops the
                        // load partway.
                        chengjiuKindDict[i].Add(chenji.id, chenji);
                    }
                }
            }
        }

        public class chenjiuKind
        {
            public int id;
            public string name;
            public int cityid;
            public Dictionary<int, chenjiuItem> cjitem = new Dictionary<int, chenjiuItem>();
        }
        public class chenjiuItem
        {
            public int id;
            public string name;
            public string startcondition;
            public string descstart;
            public string endcondition;
            public string descend;
            public int chenjiu;
            public string award;
            public string relation;
            public string desctheme;
            public string desc;
        }
    }
}

/*
 * Parses shop XML into four id-keyed dictionaries of item records. Every item under any label of
 * shop 1 goes into gameshopDJDDict; in shop 2 only the three labels matched by name are read, each
 * into its own dictionary, and items under other labels are ignored. Loadgameshop runs all four
 * XPath queries first and then fills the dictionaries one after another, so a bad item stops the
 * load with the earlier dictionaries already filled. The dictionaries are never cleared, so a
 * second load throws on the first id already present.
 */
using System.Collections.Generic;
using System.Xml;

namespace pEntitys.xml
{
    public class GameShopConfig :pEntitys.Base.BaseXmlConfig
    {
        public static readonly GameShopConfig me = new GameShopConfig();

        /// <summary>
        /// Items from all labels of shop 1 share this one dictionary, so their ids must be unique
        /// across those labels.
        /// </summary>
        public Dictionary<int, gameshopDJDItem> gameshopDJDDict = new Dictionary<int, gameshopDJDItem>();
        public Dictionary<int, gameshopSCItem> gameshopSCYBDict = new Dictionary<int, gameshopSCItem>();
        public Dictionary<int, gameshopSCItem> gameshopSCDQDict = new Dictionary<int, gameshopSCItem>();
        public Dictionary<int, gameshopHDItem> gameshopHDSPDict = new Dictionary<int, gameshopHDItem>();

        public override void LoadXml(List<string> xmlStr)
        {
            string xmlpath = xmlStr[0];
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xmlpath);

            Loadgameshop(xd);
        }

        public void Loadgameshop(XmlDocument xd)
        {
            // Each query selects item elements in document order; the predicates compare the shop
            // id and label name attributes as exact strings.
            XmlNodeList xmlNodeList = xd.SelectNodes("/root/shop[@id='1']/label/item");
            XmlNodeList xmlNodeList1 = xd.SelectNodes("/root/shop[@id='2']/label[@name='元宝区']/item");
            XmlNodeList xmlNodeList2 = xd.SelectNodes("/root/shop[@id='2']/label[@name='点券区']/item");
            XmlNodeList xmlNodeList3 = xd.SelectNodes("/root/shop[@id='2']/label[@name='活动商品']/item");
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                // Attributes are read by position, so each item must list id, kind, seltype, price
                // and limit_level in that order; a missing attribute makes Item return null and
                // the Value read fails.
                gameshopDJDItem pi = new gameshopDJDItem()
                {
                    id = int.Parse(xmlNodeList.Item(i).Attributes.Item(0).Value),
                    kind = int.Parse(xmlNodeList.Item(i).Attributes.Item(1).Value),
                    seltype = int.Parse(xmlNodeList.Item(i).Attributes.Item(2).Value),
                    price = int.Parse(xmlNodeList.Item(i).Attributes.Item(3).Value),
                    limit_level = int.Parse(xmlNodeList.Item(i).Attributes.Item(4).Value),
                };
                gameshopDJDDict.Add(pi.id, pi);
            }

            for (int i = 0; i < xmlNodeList1.Count; i++)
            {
                if (xmlNodeList1[i].NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                // Both of shop 2's name-matched tables use the same four-field record, read
                // positionally as id, kind, seltype, price; any further attributes are ignored.
                gameshopSCItem t_scyb = new gameshopSCItem()
                {
                    id = int.Parse(xmlNodeList1.Item(i).Attributes.Item(0).Value),
                    kind = int.Parse(xmlNodeList1.Item(i).Attributes.Item(1).Value),
                    seltype = int.Parse(xmlNodeList1.Item(i).Attributes.Item(2).Value),
                    price = int.Parse(xmlNodeList1.Item(i).Attributes.Item(3).Value),
                };
                gameshopSCYBDict.Add(t_scyb.id, t_scyb);
            }

            for (int i = 0; i < xmlNodeList2.Count; i++) {
                if (xmlNodeList2[i].NodeType == XmlNodeType.Comment) {
                    continue;
                }
                gameshopSCItem t_scdq = new gameshopSCItem()
                {
                    id = int.Parse(xmlNodeList2.Item(i).Attributes.Item(0).Value),
                    kind = int.Parse(xmlNodeList2.Item(i).Attributes.Item(1).Value),
                    seltype = int.Parse(xmlNodeList2.Item(i).Attributes.Item(2).Value),
                    price = int.Parse(xmlNodeList2.Item(i).Attributes.Item(3).Value),
                };
                gameshopSCDQDict.Add(t_scdq.id, t_scdq);
            }
            for (int i = 0; i < xmlNodeList3.Count; i++)
            {
                if (xmlNodeList3[i].NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                // These items take seven positional attributes; end_time is kept as the raw
                // attribute text with no parsing, so no date format is enforced here.
                gameshopHDItem t_scdq = new gameshopHDItem()
                {
                    id = int.Parse(xmlNodeList3.Item(i).Attributes.Item(0).Value),
                    kind = int.Parse(xmlNodeList3.Item(i).Attributes.Item(1).Value),
                    seltype = int.Parse(xmlNodeList3.Item(i).Attributes.Item(2).Value),
                    price = int.Parse(xmlNodeList3.Item(i).Attributes.Item(3).Value),
                    price_1 = int.Parse(xmlNodeList3.Item(i).Attributes.Item(4).Value),
                    end_time = (xmlNodeList3.Item(i).Attributes.Item(5).Value),
                    limit_number_per_day = int.Parse(xmlNodeList3.Item(i).Attributes.Item(6).Value),
                };
                gameshopHDSPDict.Add(t_scdq.id, t_scdq);
            }
        }
        /// <summary>
        /// Record for shop 1 items; limit_level is its only field beyond the four shared with the
        /// shop 2 records.
        /// </summary>
        public class gameshopDJDItem
        {
            public int id ;
            public int kind ;
            public int seltype;
            public int price;
            public int limit_level;
        }

        public class gameshopSCItem
        {
            public int id;
            public int kind;
            public int seltype;
            public int price;
        }
        
        public class gameshopHDItem
        {
            public int id;
            public int kind;
            public int seltype;
            public int price;
            public int price_1;
            public string end_time;
            public int limit_number_per_day;
        }
    }
}

/*
 * Holds star and level upgrade tables parsed from one XML string on the static instance me.
 * LoadXml parses the first list entry and passes the document to seven loaders, each reading its
 * own /root section into its own dictionary or into tongShi. Attributes are fetched by name with
 * GetNamedItem, so their order in the XML does not matter. A missing attribute, however, yields
 * null and throws NullReferenceException. Two tables use composite string keys built as "a,b".
 */
using System.Collections.Generic;
using pEntitys.Base;
using System.Xml;

namespace pEntitys.xml
{
    public class ShengxingConfig : BaseXmlConfig
    {
        #region dicts

        public class AddproprivybylevelItem
        {
            public int level;
            public int base_A;
            public int base_B;
            public int base_C;
            public int base_D;
            public int base_E;
            public int base_S;
            public int binglizhi;
        }

        /// <summary>
        /// pinzhi is filled from the attribute spelled pingzhi.
        /// </summary>
        public class LeveltoexpItem
        {
            public int pinzhi;
            public int level;
            public int exp;
        }

        public class UplevelgoldItem
        {
            public int level;
            public int gold;
        }

        public class UpxingoldItem
        {
            public int xin;
            public int gold;
        }

        public class UpxinggoodsItem
        {
            public int xin;
            public int zhiye;
            public string goods;
        }

        public class XinglevelItem
        {
            public int xin;
            public int level;
        }

        public Dictionary<int, AddproprivybylevelItem> proprivyDict = new Dictionary<int, AddproprivybylevelItem>();

        /// <summary>
        /// The key is pinzhi and level joined by a comma; e.g. pingzhi 3 at level 10 is stored
        /// under "3,10", and lookups must build the same string.
        /// </summary>
        public Dictionary<string, LeveltoexpItem> leveltoexpDict = new Dictionary<string, LeveltoexpItem>();

        public Dictionary<int, UplevelgoldItem> uplevelGoldDict = new Dictionary<int, UplevelgoldItem>();

        public Dictionary<int, UpxingoldItem> upxinGoldDict = new Dictionary<int, UpxingoldItem>();

        /// <summary>
        /// The key is xin and zhiye joined by a comma; e.g. xin 2 for zhiye 1 is stored under
        /// "2,1".
        /// </summary>
        public Dictionary<string, UpxinggoodsItem> upxingGoodsDict = new Dictionary<string, UpxinggoodsItem>();

        public Dictionary<int, XinglevelItem> xingLevelDict = new Dictionary<int, XinglevelItem>();
        #endregion

        /// <summary>
        /// Holds two values from the first tongshiarm_exp item: index 0 is param1 and index 1 is
        /// param2.
        /// </summary>
        public int[] tongShi = new int[2];

        public static readonly ShengxingConfig me = new ShengxingConfig();
        #region 加载配置表

        /// <summary>
        /// Only xmlStr[0] is parsed; an empty list throws before any table loads. The dictionaries
        /// are not cleared, so calling this twice on me throws on the first repeated key.
        /// </summary>
        public override void LoadXml(List<string> xmlStr)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xmlStr[0]);

            loadProprivy(xd);
            loadLeveltoexp(xd);
            loadUplevelgold(xd);
            loadUpxingold(xd);
            loadUpxingoods(xd);
            loadXinlevel(xd);
            loadTongshi(xd);
        }

        /// <summary>
        /// One row per level; a repeated level makes Add throw.
        /// </summary>
        public void loadProprivy(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/addproprivybylevel/item");
            for (int i = 0; i < xnl_root.Count; i++)
            {
                AddproprivybylevelItem item = new AddproprivybylevelItem()
                {
                    level = int.Parse(xnl_root[i].Attributes.GetNamedItem("level").Value),
                    base_A = int.Parse(xnl_root[i].Attributes.GetNamedItem("base_A").Value),
                    base_B = int.Parse(xnl_root[i].Attributes.GetNamedItem("base_B").Value),
                    base_C = int.Parse(xnl_root[i].Attributes.GetNamedItem("base_C").Value),
                    base_D = int.Parse(xnl_root[i].Attributes.GetNamedItem("base_D").Value),
                    base_E = int.Parse(xnl_root[i].Attributes.GetNamedItem("base_E").Value),
                    base_S = int.Parse(xnl_root[i].Attributes.GetNamedItem("base_S").Value),
                    binglizhi = int.Parse(xnl_root[i].Attributes.GetNamedItem("binglizhi").Value)
                };
                proprivyDict.Add(item.level, item);
            }
        }

        public void loadLeveltoexp(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/leveltoexp/item");
            for (int i = 0; i < xnl_root.Count; i++)
            {
                LeveltoexpItem item = new LeveltoexpItem()
                {
                    pinzhi = int.Parse(xnl_root[i].Attributes.GetNamedItem("pingzhi").Value),
                    level = int.Parse(xnl_root[i].Attributes.GetNamedItem("level").Value),
                    exp = int.Parse(xnl_root[i].Attributes.GetNamedItem("exp").Value)
                };
                // Each (pingzhi, level) pair must be distinct. The same level under two pingzhi
                // values is allowed because both parts are in the key.
                leveltoexpDict.Add(item.pinzhi + "," + item.level, item);
            }
        }

        public void loadUplevelgold(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/uplevel_gold/item");
            for (int i = 0; i < xnl_root.Count; i++)
            {
                UplevelgoldItem item = new UplevelgoldItem()
                {
                    level = int.Parse(xnl_root[i].Attributes.GetNamedItem("level").Value),
                    gold = int.Parse(xnl_root[i].Attributes.GetNamedItem("gold").Value)
                };
                // One row per level; a repeated level makes Add throw.
                uplevelGoldDict.Add(item.level, item);
            }
        }

        public void loadUpxingold(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/upxin_gold/item");
            for (int i = 0; i < xnl_root.Count; i++)
            {
                UpxingoldItem item = new UpxingoldItem()
                {
                    xin = int.Parse(xnl_root[i].Attributes.GetNamedItem("xin").Value),
                    gold = int.Parse(xnl_root[i].Attributes.GetNamedItem("gold").Value)
                };
                // One row per xin; a repeated xin makes Add throw.
                upxinGoldDict.Add(item.xin, item);
            }
        }

        public void loadUpxingoods(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/upxin_goods/item");
            for (int i = 0; i < xnl_root.Count; i++)
            {
                UpxinggoodsItem item = new UpxinggoodsItem()
                {
                    xin = int.Parse(xnl_root[i].Attributes.GetNamedItem("xin").Value),
                    zhiye = int.Parse(xnl_root[i].Attributes.GetNamedItem("zhiye").Value),
                    goods = xnl_root[i].Attributes.GetNamedItem("goods").Value
                };
                // Uses the same composite-key pattern as leveltoexpDict, so each xin may have one
                // row per zhiye. goods stays a raw string.
                upxingGoodsDict.Add(item.xin + "," + item.zhiye, item);
            }
        }

        public void loadXinlevel(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/xin_level/item");
            for (int i = 0; i < xnl_root.Count; i++)
            {
                XinglevelItem item = new XinglevelItem()
                {
                    xin = int.Parse(xnl_root[i].Attributes.GetNamedItem("xin").Value),
                    level = int.Parse(xnl_root[i].Attributes.GetNamedItem("level").Value)
                };
                // One row per xin; a repeated xin makes Add throw.
                xingLevelDict.Add(item.xin, item);
            }
        }

        /// <summary>
        /// Reads only the first item and ignores any later ones. An absent section leaves the list
        /// empty, so indexing [0] gives null and the attribute access throws.
        /// </summary>
        public void loadTongshi(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/tongshiarm_exp/item");
            tongShi[0] = int.Parse(xnl_root[0].Attributes.GetNamedItem("param1").Value);
            tongShi[1] = int.Parse(xnl_root[0].Attributes.GetNamedItem("param2").Value);
        }

        #endregion
    }
}

/*
 * Holds the alliance tables parsed from one XML string and exposes them through the shared static
 * instance me. LoadXml parses the first list entry into an XmlDocument and hands that same
 * document to each loader in turn. Each loader selects its own section under /root and writes its
 * own field, so no loader depends on another's result. Repeating sections become dictionaries
 * (lianmenglevel becomes lists grouped per level), while single-node sections fill one object or
 * int. Attributes are read by position, not by name, so the column order in the XML is what the
 * code relies on.
 */
using System.Collections.Generic;
using pEntitys.Base;
using System.Xml;

namespace pEntitys.xml
{
    public class LianMengConfig : BaseXmlConfig
    {
        #region dicts

        public class lianmengexp
        {
            public int level;
            public int exp;
        }

        public class lianmenglevel
        {
            public int level;
            public int zhiwei;
            public int count;
        }

        public class zhiweitoexp
        {
            public int zhiwei;
            public int exp;
        }

        public class zhiweitomilin
        {
            public int zhiwei;
            public int milincount;
        }

        public class lianmengmiche
        {
            public int id;
            public int level;
            public string michename;
            public string michedesc;
            public int pingzhi;
            public int bizhong;
            public int defaultaward;
            public int award;
        }

        public class createlianmeng
        {
            public int default0;
            public int step;
            public int shengwang;
            public int gold;
            public int yuanbao;
            public int lengqie_time;
        }
        public class lianmengjianxian
        {
            public int maxgold;
            public int gongxitogold;
            public int yuanbao;
            public int ybgongxian;
            public string gongxitoexp;
        }

        public class miche
        {
            public int yuanbao;
            public int zhangong;
        }

        public Dictionary<int, lianmengexp> lianmengexpDict = new Dictionary<int, lianmengexp>();

        /// <summary>
        /// Unlike the other tables, one level maps to a list, because Loadlianmenglevel appends
        /// every row that shares a level instead of rejecting it; e.g. rows (3,1,1) and (3,2,4)
        /// both land in the list under key 3, in document order.
        /// </summary>
        public Dictionary<int, List<lianmenglevel>> lianmenglevelDict = new Dictionary<int, List<lianmenglevel>>();	//联盟等级，对应联盟职位 

        public Dictionary<int, zhiweitoexp> zhiweitoexpDict = new Dictionary<int, zhiweitoexp>();

        public Dictionary<int, zhiweitomilin> zhiweitomilinDict = new Dictionary<int, zhiweitomilin>();
        public Dictionary<int, lianmengmiche> lianmengmicheDict = new Dictionary<int, lianmengmiche>();
        #endregion
        public createlianmeng createLianMeng;
        public lianmengjianxian lianMengJianXian;
        public miche miChe;
        public int asklianmeng;
        /// <summary>
        /// Single shared instance. Its dictionaries are never cleared, so loading twice into it
        /// makes Add throw on the first repeated key.
        /// </summary>
        public static readonly LianMengConfig me = new LianMengConfig();

        #region 加载配置表

        /// <summary>
        /// Takes the first attribute of each /root/lianmengexp/item as level and the second as exp,
        /// whatever the attributes are named. Add throws on a repeated level and int.Parse throws
        /// on a non-numeric value, and either one aborts the rest of the load.
        /// </summary>
        public void Loadlianmengexp(XmlDocument xd)
        {
            XmlNodeList xnl = xd.SelectNodes("/root/lianmengexp/item");
            for (int i = 0; i < xnl.Count; i++)
            {
                lianmengexp item = new lianmengexp()
                {
                    level = int.Parse(xnl[i].Attributes.Item(0).Value),
                    exp = int.Parse(xnl[i].Attributes.Item(1).Value)
                };
                lianmengexpDict.Add(item.level, item);
            }
        }
        /// <summary>
        /// Groups rows by level. The first row of a level creates and registers a new list, and
        /// later rows with that level are appended to the same list, so repeated levels are
        /// expected here rather than rejected.
        /// </summary>
        public void Loadlianmenglevel(XmlDocument xd)
        {
            XmlNodeList xnl = xd.SelectNodes("/root/lianmenglevel/item");
            List<lianmenglevel> tmplist;
            for (int i = 0; i < xnl.Count; i++)
            {
                lianmenglevel item = new lianmenglevel()
                {
                    level = int.Parse(xnl[i].Attributes.Item(0).Value),
                    zhiwei = int.Parse(xnl[i].Attributes.Item(1).Value),
                    count = int.Parse(xnl[i].Attributes.Item(2).Value)
                };
                if (lianmenglevelDict.ContainsKey(item.level))
                {
                    tmplist = lianmenglevelDict[item.level];
                }
                else
                {
                    tmplist = new List<lianmenglevel>();
                    lianmenglevelDict.Add(item.level, tmplist);
                }
                tmplist.Add(item);
            }
        }
        /// <summary>
        /// Keyed by zhiwei (attribute 0); a second row with the same zhiwei makes Add throw.
        /// </summary>
        public void Loadzhiweitoexp(XmlDocument xd)
        {
            XmlNodeList xnl = xd.SelectNodes("/root/zhiweitoexp/item");
            for (int i = 0; i < xnl.Count; i++)
            {
                zhiweitoexp item = new zhiweitoexp()
                {
                    zhiwei = int.Parse(xnl[i].Attributes.Item(0).Value),
                    exp = int.Parse(xnl[i].Attributes.Item(1).Value)
                };
                zhiweitoexpDict.Add(item.zhiwei, item);
            }
        }
        /// <summary>
        /// Same positional pattern as Loadzhiweitoexp, mapping zhiwei (attribute 0) to milincount
        /// (attribute 1).
        /// </summary>
        public void Loadzhiweitomilin(XmlDocument xd)
        {

            XmlNodeList xnl = xd.SelectNodes("/root/zhiweitomilin/item");
            for (int i = 0; i < xnl.Count; i++)
            {
                zhiweitomilin item = new zhiweitomilin()
                {
                    zhiwei = int.Parse(xnl[i].Attributes.Item(0).Value),
                    milincount = int.Parse(xnl[i].Attributes.Item(1).Value)
                };
                zhiweitomilinDict.Add(item.zhiwei, item);
            }
        }
        /// <summary>
        /// Reads eight positional attributes: id, level, the two text fields kept as raw strings,
        /// then four ints. Only id is the key, so several rows may share a level.
        /// </summary>
        public void Loadlianmengmiche(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/lianmengmiche/item");
            for (int i = 0; i < xnl_root.Count; i++)
            {
                lianmengmiche item = new lianmengmiche()
                {
                    id = int.Parse(xnl_root[i].Attributes.Item(0).Value),
                    level = int.Parse(xnl_root[i].Attributes.Item(1).Value),
                    michename = xnl_root[i].Attributes.Item(2).Value,
                    michedesc = xnl_root[i].Attributes.Item(3).Value,
                    pingzhi = int.Parse(xnl_root[i].Attributes.Item(4).Value),
                    bizhong = int.Parse(xnl_root[i].Attributes.Item(5).Value),
                    defaultaward = int.Parse(xnl_root[i].Attributes.Item(6).Value),
                    award = int.Parse(xnl_root[i].Attributes.Item(7).Value)
                };
                lianmengmicheDict.Add(item.id, item);
            }
        }

        /// <summary>
        /// Reads only the first /root/createlianmeng node. If the section is missing, the list is
        /// empty, its indexer yields null, and the .Attributes access throws
        /// NullReferenceException. The six attributes are taken in order.
        /// </summary>
        public void Loadcreatelianmeng(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/createlianmeng");
            createlianmeng item = new createlianmeng()
            {
                default0 = int.Parse(xnl_root[0].Attributes.Item(0).Value),
                step = int.Parse(xnl_root[0].Attributes.Item(1).Value),
                shengwang = int.Parse(xnl_root[0].Attributes.Item(2).Value),
                gold = int.Parse(xnl_root[0].Attributes.Item(3).Value),
                yuanbao = int.Parse(xnl_root[0].Attributes.Item(4).Value),
                lengqie_time = int.Parse(xnl_root[0].Attributes.Item(5).Value)
            };
            createLianMeng = item;
        }
        /// <summary>
        /// Single-node section like Loadcreatelianmeng. The fifth attribute, gongxitoexp, is stored
        /// as the raw attribute string without int parsing.
        /// </summary>
        public void Loadlianmengjianxian(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/lianmengjianxian");
            lianmengjianxian item = new lianmengjianxian()
            {
                maxgold = int.Parse(xnl_root[0].Attributes.Item(0).Value),
                gongxitogold = int.Parse(xnl_root[0].Attributes.Item(1).Value),
                yuanbao = int.Parse(xnl_root[0].Attributes.Item(2).Value),
                ybgongxian = int.Parse(xnl_root[0].Attributes.Item(3).Value),
                gongxitoexp = xnl_root[0].Attributes.Item(4).Value,
            };
            lianMengJianXian = item;
        }
        /// <summary>
        /// Reads one int from the first attribute of the first /root/asklianmeng node into the
        /// asklianmeng field.
        /// </summary>
        public void Loadasklianmeng(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/asklianmeng");

            asklianmeng = int.Parse(xnl_root[0].Attributes.Item(0).Value);
        }

        /// <summary>
        /// Fills miChe from the first /root/miche node, taking yuanbao from attribute 0 and
        /// zhangong from attribute 1.
        /// </summary>
        public void Loadmiche(XmlDocument xd)
        {
            XmlNodeList xnl_root = xd.SelectNodes("/root/miche");

            miche item = new miche()
            {
                yuanbao = int.Parse(xnl_root[0].Attributes.Item(0).Value),
                zhangong = int.Parse(xnl_root[0].Attributes.Item(1).Value)
            };
            miChe = item;
        }
        /// <summary>
        /// Only xmlStr[0] is parsed and later entries are ignored; an empty list throws
        /// ArgumentOutOfRangeException before any table loads.
        /// </summary>
        public override void LoadXml(List<string> xmlStr)
        {
            XmlDocument xd = new XmlDocument();
            // A null resolver stops the parser from fetching external DTDs or entities referenced
            // by the text.
            xd.XmlResolver = null;
            xd.LoadXml(xmlStr[0]);


            Loadlianmengexp(xd);
            Loadlianmenglevel(xd);
            Loadzhiweitoexp(xd);
            Loadzhiweitomilin(xd);
            Loadlianmengmiche(xd);
            Loadcreatelianmeng(xd);
            Loadlianmengjianxian(xd);
            Loadasklianmeng(xd);
        }
        #endregion
    }
}

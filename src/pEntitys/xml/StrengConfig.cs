/*
 * Loads strengthening tables from one XML text into lists and dictionaries on a shared static
 * instance. LoadStr parses the string once and runs four loaders in a fixed order. The teach,
 * upgrade and lianhun sections each become a list of formulas, one per child of the section
 * element, and each formula wraps a dictionary of that child's own entries; Loadqita then fills
 * the cost list, the single np record and the fail tables. Each loader reads at least one section
 * through Item(0) with no count check, so a missing section throws and leaves the later loaders
 * unrun while earlier data stays; nothing is cleared, so a second load appends to the lists.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Globalization;

namespace pEntitys.xml
{
    public class StrengConfig
    {
        public static readonly StrengConfig me = new StrengConfig();

        /// <summary>
        /// xmlPath is parsed as XML text through a StringReader, not opened as a file; with
        /// XmlResolver null, no external DTD or entity is fetched.
        /// </summary>
        public void LoadStr(string xmlPath)
        {
            XmlDocument xd1 = new XmlDocument();
            xd1.XmlResolver = null;
            StringReader st = new StringReader(xmlPath);
            xd1.Load(st);
            Loadteach(xd1);
            Loadupgrade(xd1);
            Loadlianhun(xd1);
            Loadqita(xd1);
        }
        /// <summary>
        /// Holds one formula per child of the teachskills element, in document order, so an index
        /// into this list picks the formula at that position.
        /// </summary>
        public List<teachFormula> teachlist = new List<teachFormula>();
        public class teachFormula
        {
            public Dictionary<int, teachfItem> techdict = new Dictionary<int, teachfItem>();
        }
        /// <summary>
        /// All of its attributes are optional, and a missing one reads as 0.
        /// </summary>
        public class teachfItem
        {
            public int id;
            public int pinzhi;
            public int level;
            public float result;
            public int exploit_min;
            public int exploit_max;
            public int armpinzhi;
            public int zhenying;
        }
        /// <summary>
        /// A failing entry throws before its formula is appended, so teachlist then holds only the
        /// formulas that finished before it.
        /// </summary>
        public void Loadteach(XmlDocument xd)
        {

            // Only the first teachskills element is read; if there is none, Item(0) is null and
            // ChildNodes throws. Every child and grandchild is treated as an element, since its
            // attribute collection is read directly.
            XmlNodeList xt = xd.SelectNodes("/root/teachskills").Item(0).ChildNodes;
            for (int i = 0; i < xt.Count; i++)
            {
                XmlNodeList xtfi = xt.Item(i).ChildNodes;
                Dictionary<int, teachfItem> dict = new Dictionary<int, teachfItem>();
                for (int j = 0; j < xtfi.Count; j++)
                {
                    teachfItem ti = new teachfItem()
                    {
                        id = xtfi.Item(j).Attributes.GetNamedItem("id") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("id").Value) : 0,
                        pinzhi = xtfi.Item(j).Attributes.GetNamedItem("pinzhi") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("pinzhi").Value) : 0,
                        level = xtfi.Item(j).Attributes.GetNamedItem("level") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("level").Value) : 0,
                        result = xtfi.Item(j).Attributes.GetNamedItem("result") != null ? float.Parse(xtfi.Item(j).Attributes.GetNamedItem("result").Value, CultureInfo.InvariantCulture) : 0,
                        exploit_min = xtfi.Item(j).Attributes.GetNamedItem("exploit_min") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("exploit_min").Value) : 0,
                        exploit_max = xtfi.Item(j).Attributes.GetNamedItem("exploit_max") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("exploit_max").Value) : 0,
                        armpinzhi = xtfi.Item(j).Attributes.GetNamedItem("armpinzhi") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("armpinzhi").Value) : 0,
                        zhenying = xtfi.Item(j).Attributes.GetNamedItem("zhenying") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("zhenying").Value) : 0
                    };
                    // Keyed by id. Entries lacking id all get key 0, so a second such entry
                    // throws, as does any repeated id within one formula; ids may repeat across
                    // formulas, since each one has its own dictionary.
                    dict.Add(ti.id, ti);
                }
                teachFormula tfl = new teachFormula()
                {
                    techdict = dict
                };
                teachlist.Add(tfl);
            }
        }
        /// <summary>
        /// Formula 0 is keyed by a composite string and the later formulas by id text, so a lookup
        /// must build its key according to the list index.
        /// </summary>
        public List<upgradeFormula> upgradelist = new List<upgradeFormula>();
        public class upgradeFormula
        {
            public Dictionary<string, upgradefItem> upgradedict = new Dictionary<string, upgradefItem>();
        }
        public class upgradefItem
        {
            public int id;
            public int pinzhi;
            public int level;
            public int strengpinzhi;
            public int strenglevel;
            public float result;
            public int exploit_min;
            public int exploit_max;
            public int armpinzhi;
            public int zhenying;
        }
        public void Loadupgrade(XmlDocument xd)
        {

            // Same shape as teachskills: the first upgradeskills element, one formula per child,
            // one entry per grandchild.
            XmlNodeList xt = xd.SelectNodes("/root/upgradeskills").Item(0).ChildNodes;
            for (int i = 0; i < xt.Count; i++)
            {
                XmlNodeList xtfi = xt.Item(i).ChildNodes;
                Dictionary<string, upgradefItem> dict = new Dictionary<string, upgradefItem>();
                for (int j = 0; j < xtfi.Count; j++)
                {
                    upgradefItem ti = new upgradefItem()
                    {
                        id = xtfi.Item(j).Attributes.GetNamedItem("id") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("id").Value) : 0,
                        pinzhi = xtfi.Item(j).Attributes.GetNamedItem("pinzhi") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("pinzhi").Value) : 0,
                        level = xtfi.Item(j).Attributes.GetNamedItem("level") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("level").Value) : 0,
                        strengpinzhi = xtfi.Item(j).Attributes.GetNamedItem("strengpinzhi") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("strengpinzhi").Value) : 0,
                        strenglevel = xtfi.Item(j).Attributes.GetNamedItem("strenglevel") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("strenglevel").Value) : 0,
                        result = xtfi.Item(j).Attributes.GetNamedItem("result") != null ? float.Parse(xtfi.Item(j).Attributes.GetNamedItem("result").Value, CultureInfo.InvariantCulture) : 0,
                        exploit_min = xtfi.Item(j).Attributes.GetNamedItem("exploit_min") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("exploit_min").Value) : 0,
                        exploit_max = xtfi.Item(j).Attributes.GetNamedItem("exploit_max") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("exploit_max").Value) : 0,
                        armpinzhi = xtfi.Item(j).Attributes.GetNamedItem("armpinzhi") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("armpinzhi").Value) : 0,
                        zhenying = xtfi.Item(j).Attributes.GetNamedItem("zhenying") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("zhenying").Value) : 0,
                    };
                    //key:品质+等级+品质+等级
                    if (i == 0)
                    {
                        // Example: pinzhi 3, level 2, strengpinzhi 4 and strenglevel 1 give the
                        // key "3,2,4,1"; two entries in this first formula with the same four
                        // values throw.
                        string key = ti.pinzhi + "," + ti.level + "," + ti.strengpinzhi + "," + ti.strenglevel;
                        dict.Add(key, ti);
                    }
                    else
                    {
                        // The id is turned into text, so id 15 is stored under "15" and an entry
                        // with no id under "0".
                        dict.Add(ti.id + string.Empty, ti);
                    }

                }
                upgradeFormula tfl = new upgradeFormula()
                {
                    upgradedict = dict
                };
                upgradelist.Add(tfl);
            }
        }

        /// <summary>
        /// One formula per child of the first lianhun element, each keyed by integer id as in the
        /// teach table.
        /// </summary>
        public List<lianhunFormula> lianhunlist = new List<lianhunFormula>();
        public class lianhunFormula
        {
            public Dictionary<int, lianhunfItem> lianhundict = new Dictionary<int, lianhunfItem>();
        }
        public class lianhunfItem
        {
            public int id;
            public int armpinzhi;
            public float result;
            public int exploit_min;
            public int exploit_max;
            public int zhenying;
            public int xiuliandian;
        }
        public void Loadlianhun(XmlDocument xd)
        {

            XmlNodeList xt = xd.SelectNodes("/root/lianhun").Item(0).ChildNodes;
            for (int i = 0; i < xt.Count; i++)
            {
                XmlNodeList xtfi = xt.Item(i).ChildNodes;
                Dictionary<int, lianhunfItem> dict = new Dictionary<int, lianhunfItem>();
                for (int j = 0; j < xtfi.Count; j++)
                {
                    // This entry has no pinzhi or level fields; any missing attribute reads as 0.
                    lianhunfItem li = new lianhunfItem()
                    {
                        id = xtfi.Item(j).Attributes.GetNamedItem("id") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("id").Value) : 0,
                        result = xtfi.Item(j).Attributes.GetNamedItem("result") != null ? float.Parse(xtfi.Item(j).Attributes.GetNamedItem("result").Value, CultureInfo.InvariantCulture) : 0,
                        exploit_min = xtfi.Item(j).Attributes.GetNamedItem("exploit_min") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("exploit_min").Value) : 0,
                        exploit_max = xtfi.Item(j).Attributes.GetNamedItem("exploit_max") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("exploit_max").Value) : 0,
                        armpinzhi = xtfi.Item(j).Attributes.GetNamedItem("armpinzhi") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("armpinzhi").Value) : 0,
                        zhenying = xtfi.Item(j).Attributes.GetNamedItem("zhenying") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("zhenying").Value) : 0,
                        xiuliandian = xtfi.Item(j).Attributes.GetNamedItem("xiuliandian") != null ? int.Parse(xtfi.Item(j).Attributes.GetNamedItem("xiuliandian").Value) : 0
                    };
                    dict.Add(li.id, li);
                }
                lianhunFormula tfl = new lianhunFormula()
                {
                    lianhundict = dict
                };
                // Appended only after all its entries parse; as in the other loaders, a throw
                // partway leaves the earlier formulas in place.
                lianhunlist.Add(tfl);
            }
        }

        /// <summary>
        /// Filled from the first attribute of each strengcost item, in document order, whatever
        /// that attribute is named.
        /// </summary>
        public List<int> strengcost = new List<int>();

        /// <summary>
        /// Null until Loadqita runs; it holds the single streng_np record.
        /// </summary>
        public strengnpItem strengnp;
        public class strengnpItem
        {
            public int teach_np;
            public int upgrade_np;
            public int lianhun_np;
            public int yiwan_np;
        }
        /// <summary>
        /// Keyed by armpingzhi, so a repeated value throws.
        /// </summary>
        public Dictionary<int, strengfailpingzhitimesItem> strengfailpingzhitimesDict = new Dictionary<int, strengfailpingzhitimesItem>();
        public class strengfailpingzhitimesItem
        {
            public int armpingzhi;
            public int times;

        }
        /// <summary>
        /// Null until Loadqita has run.
        /// </summary>
        public strengfaillimitItem strengfaillimit;
        public class strengfaillimitItem
        {
            public int limit;
            public float fates;
        }
        public void Loadqita(XmlDocument xd)
        {
            // The reads below rely on attribute order in the XML rather than on names. With no
            // strengcost items the list simply stays empty.
            XmlNodeList xt = xd.SelectNodes("/root/strengcost/item");
            for (int i = 0; i < xt.Count; i++)
            {
                strengcost.Add(int.Parse(xt.Item(i).Attributes.Item(0).Value));
            }
            // Only the first streng_np element is used, its four attributes taken in order as the
            // teach, upgrade, lianhun and yiwan values; a missing element or fewer than four
            // attributes throws.
            xt = xd.SelectNodes("/root/streng_np");
            strengnp = new strengnpItem()
            {
                teach_np = int.Parse(xt.Item(0).Attributes.Item(0).Value),
                upgrade_np = int.Parse(xt.Item(0).Attributes.Item(1).Value),
                lianhun_np = int.Parse(xt.Item(0).Attributes.Item(2).Value),
                yiwan_np = int.Parse(xt.Item(0).Attributes.Item(3).Value)
            };
            xt = xd.SelectNodes("/root/streng_fail_pingzhi_times/item");
            for (int i = 0; i < xt.Count; i++)
            {
                // The first attribute is the armpingzhi key and the second is the times count.
                strengfailpingzhitimesItem psl = new strengfailpingzhitimesItem()
                {
                    armpingzhi = int.Parse(xt.Item(i).Attributes.Item(0).Value),
                    times = int.Parse(xt.Item(i).Attributes.Item(1).Value)
                };
                strengfailpingzhitimesDict.Add(psl.armpingzhi, psl);
            }
            // Unlike the item lists above, this section must exist, since Item(0) is read without
            // a count check.
            xt = xd.SelectNodes("/root/streng_fail_limit/item");
            // Only the first /root/streng_fail_limit/item is used. First attribute is the int
            // limit, second is the float fates, which is parsed with the invariant culture.
            strengfaillimit = new strengfaillimitItem()
            {
                limit = int.Parse(xt.Item(0).Attributes.Item(0).Value),
                fates = float.Parse(xt.Item(0).Attributes.Item(1).Value, CultureInfo.InvariantCulture)
            };
        }

    }
}

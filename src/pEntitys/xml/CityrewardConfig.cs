/*
 * Reads two tables from one XML text: /root/cityreward/item rows go into cityrewardDict under a
 * string key built from city and relation, and /root/cityminxin/item rows go into cityminxinDict
 * keyed by relation. LoadStr parses the string directly, then fills the reward table before the
 * minxin table; neither dictionary is cleared between loads.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace pEntitys.xml
{
    public class CityrewardConfig
    {
         public static readonly CityrewardConfig me = new CityrewardConfig();
         public Dictionary<string, cityrewardItem> cityrewardDict = new Dictionary<string, cityrewardItem>();
         public Dictionary<int, cityminxinItem> cityminxinDict = new Dictionary<int, cityminxinItem>();
        
         public void LoadStr(string xmlPath)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            StringReader sr = new StringReader(xmlPath);
            xd.Load(sr);

            Loadcityreward(xd);
            Loadcityminxin(xd);
        }

        public void Loadcityreward(XmlDocument xd)
        {
            XmlNodeList xmlNodeList = xd.SelectNodes("/root/cityreward/item");
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                // Attributes are taken by position: the first three must be cityid, relation and
                // result, in that order.
                cityrewardItem cri = new cityrewardItem(){
                    cityid = int.Parse(xmlNodeList.Item(i).Attributes.Item(0).Value),
                    relation = int.Parse(xmlNodeList.Item(i).Attributes.Item(1).Value),
                    result = xmlNodeList.Item(i).Attributes.Item(2).Value,
                };

                // The key is the two numbers written back to back; for example cityid 12 and
                // relation 3 give "123", so lookups must build the same string.
                string key = cri.cityid + string.Empty + cri.relation;
                cityrewardDict.Add(key, cri);
            }
        }

        public void Loadcityminxin(XmlDocument xd)
        {
            XmlNodeList xmlNodeList = xd.SelectNodes("/root/cityminxin/item");
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                cityminxinItem cmi = new cityminxinItem()
                {
                    relation = int.Parse(xmlNodeList.Item(i).Attributes.Item(0).Value),
                    minxin_min = int.Parse(xmlNodeList.Item(i).Attributes.Item(1).Value),
                    minxin_max = int.Parse(xmlNodeList.Item(i).Attributes.Item(2).Value),
                    desc = xmlNodeList.Item(i).Attributes.Item(3).Value,
                };

                cityminxinDict.Add(cmi.relation, cmi);
            }
        }
        
        public class cityrewardItem
        {
            public int cityid;
            public int relation;
            public string result;
        }

        public class cityminxinItem
        {
            public int relation;
            public int minxin_min;
            public int minxin_max;
            public string desc;
        }
    }
}

/*
 * Reads state definitions from XML text into stateDict, keyed by id, on a shared static instance;
 * LoadStr parses the string and Loadstate turns each /root/state element into a stateItem.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace pEntitys.xml
{
    public class StateConfig
    {
        public static readonly StateConfig me = new StateConfig();

        public void LoadStr(string xmlPath)
        {
            XmlDocument xd1 = new XmlDocument();
            xd1.XmlResolver = null;
            // The argument is parsed as XML content through a StringReader, not opened as a file.
            StringReader st = new StringReader(xmlPath);
            xd1.Load(st);
            Loadstate(xd1);
        }
        public Dictionary<int, stateItem> stateDict = new Dictionary<int, stateItem>();

        public void Loadstate(XmlDocument xd)
        {
            XmlNodeList xt = xd.SelectNodes("/root/state");
            for (int i = 0; i < xt.Count; i++)
            {
                // Attributes are read by position, not by name: the element must list id, kind,
                // name, frequency, duration, opt and desc in that order, and an element with fewer
                // than seven attributes throws.
                stateItem si = new stateItem()
                {
                    id = int.Parse(xt.Item(i).Attributes.Item(0).Value),
                    kind = int.Parse(xt.Item(i).Attributes.Item(1).Value),
                    name = xt.Item(i).Attributes.Item(2).Value,
                    frequency = int.Parse(xt.Item(i).Attributes.Item(3).Value),
                    duration = int.Parse(xt.Item(i).Attributes.Item(4).Value),
                    opt = int.Parse(xt.Item(i).Attributes.Item(5).Value),
                    desc = xt.Item(i).Attributes.Item(6).Value
                };

                // A repeated id throws from Dictionary.Add.
                stateDict.Add(si.id, si);
            }
        }
        public class stateItem
        {
            public int id;
            public int kind;
            public string name;
            public int frequency;
            public int duration;
            public int opt;
            public string desc;
        }
    }
}

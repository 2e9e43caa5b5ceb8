/*
 * Turns XML text into npcItem records keyed by id in the shared npcDict; LoadStr wraps its string
 * in a StringReader, so the argument is the XML itself, not a file path, and Loadnpc then reads
 * each /root/npc element.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace pEntitys.xml
{
    public class CitynpcConfig
    {
        public static readonly CitynpcConfig me = new CitynpcConfig();
        public Dictionary<int, npcItem> npcDict = new Dictionary<int, npcItem>();
        
        public void LoadStr(string xmlPath)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            StringReader sr = new StringReader(xmlPath);
            xd.Load(sr);

            Loadnpc(xd);
        }

        public void Loadnpc(XmlDocument xd)
        {
            XmlNodeList xmlNodeList = xd.SelectNodes("/root/npc");
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                // Attributes are read by position, not name, so each npc element must list its six
                // attributes in exactly the order id, type, name, cityid, script, position.
                npcItem npci = new npcItem(){
                    id = int.Parse(xmlNodeList.Item(i).Attributes.Item(0).Value),
                    type = int.Parse(xmlNodeList.Item(i).Attributes.Item(1).Value),
                    name = xmlNodeList.Item(i).Attributes.Item(2).Value,
                    cityid = int.Parse(xmlNodeList.Item(i).Attributes.Item(3).Value),
                    script = xmlNodeList.Item(i).Attributes.Item(4).Value,
                    position = int.Parse(xmlNodeList.Item(i).Attributes.Item(5).Value),
                };
                // npcDict is never cleared, so loading the same text twice throws on the first
                // repeated id.
                npcDict.Add(npci.id, npci);
            }
        }

        public class npcItem
        {
            public int id;
            public int type;
            public string name;
            public int cityid;
            public string script;
            public int position;
        }
    }
}

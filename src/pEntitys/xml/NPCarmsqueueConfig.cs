/*
 * Parses NPC troop queues from XML text into queueDict, reachable through the static instance me.
 * LoadStr reads its argument as XML content through a StringReader rather than opening it as a
 * file, then passes the document to Loadarms. Loadarms walks three levels: each /root/queue
 * becomes a queueItem keyed by its id, each child of a queue becomes an armItem line-up, and each
 * child of a line-up becomes an armsItem.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Globalization;
namespace pEntitys.xml
{
    public class NPCarmsqueueConfig
    {
        #region 单例
        public static readonly NPCarmsqueueConfig me = new NPCarmsqueueConfig();
        #endregion
        public class queueItem
        {
            public int id;
            public string name;
            public List<armItem> armList = new List<armItem>();
        }
        public class armItem
        {
            public int level;
            public int weather;
            public int zhenxing;
            public int scene;
            public float binglizhi;
            public float hurt;
            public List<armsItem> armsList = new List<armsItem>();
        }

        public class armsItem
        {
            public int id;
            public int level;
            public int keepitem;
        }
        public Dictionary<int, queueItem> queueDict = new Dictionary<int, queueItem>();

        /// <summary>
        /// xml
        /// </summary>
        /// <param name="xmlPath"></param>
        public void LoadStr(string xmlPath)
        {
            XmlDocument xd = new XmlDocument();
            // Disables external DTD and entity resolution while parsing.
            xd.XmlResolver = null;
            StringReader sr = new StringReader(xmlPath);
            xd.Load(sr);

            Loadarms(xd);
        }


        public void Loadarms(XmlDocument xd)
        {
            // Inner lists are built bottom-up, so each line-up has its arms before it is created
            // and each queue has its line-ups before it is added. ChildNodes returns every node
            // kind, so a comment or text node inside a queue or line-up has null Attributes and
            // stops the load; every child must be an element with its attributes in order.
            XmlNodeList xnl_root = xd.SelectNodes("/root/queue");
            for (int i = 0; i < xnl_root.Count; i++)
            {
                XmlNodeList xnl_root1 = xnl_root[i].ChildNodes;
                List<armItem> zululist = new List<armItem>();
                for (int j = 0; j < xnl_root1.Count; j++)
                {
                    XmlNodeList xxl = xnl_root1[j].ChildNodes;
                    List<armsItem> armtype = new List<armsItem>();
                    for (int s = 0; s < xxl.Count; s++)
                    {
                        // Arm attributes are read by position: id, level, keepitem.
                        armsItem item = new armsItem()
                        {
                            id = int.Parse(xxl[s].Attributes.Item(0).Value),
                            level = int.Parse(xxl[s].Attributes.Item(1).Value),
                            keepitem = int.Parse(xxl[s].Attributes.Item(2).Value),
                        };
                        armtype.Add(item);
                    }
                    // Line-up attributes are positional: level, weather, zhenxing, scene,
                    // binglizhi, hurt. float.Parse uses the invariant culture, so "1.5" reads
                    // the same in every locale.
                    armItem items = new armItem()
                    {
                        level = int.Parse(xnl_root1[j].Attributes.Item(0).Value),
                        weather = int.Parse(xnl_root1[j].Attributes.Item(1).Value),
                        zhenxing = int.Parse(xnl_root1[j].Attributes.Item(2).Value),
                        scene = int.Parse(xnl_root1[j].Attributes.Item(3).Value),
                        binglizhi = float.Parse(xnl_root1[j].Attributes.Item(4).Value, CultureInfo.InvariantCulture),
                        hurt = float.Parse(xnl_root1[j].Attributes.Item(5).Value, CultureInfo.InvariantCulture),
                        armsList = armtype
                    };
                    zululist.Add(items);
                }
                queueItem item1 = new queueItem()
                {
                    id = int.Parse(xnl_root[i].Attributes.Item(0).Value),
                    name = xnl_root[i].Attributes.Item(1).Value,
                    armList = zululist
                };
                // The queue id comes from attribute 0 and the name from attribute 1; a repeated id
                // makes Add throw.
                queueDict.Add(item1.id, item1);
            }
        }

    }
}

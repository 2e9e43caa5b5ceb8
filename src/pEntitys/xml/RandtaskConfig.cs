/*
 * Loads two random-task tables from one XML string into dictionaries on the static instance me.
 * LoadStr parses its argument as XML text and runs Loadbusuan, then Loadbpwl, on the same
 * document. Each loader reads its own section and fills its own dictionary, so neither depends on
 * the other.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace pEntitys.xml
{
    public class RandtaskConfig
    {
        #region 单例
        public static readonly RandtaskConfig me = new RandtaskConfig();
        #endregion


        public Dictionary<int, busuanItem> busuanDict = new Dictionary<int, busuanItem>();
        public Dictionary<int, bpwlItem> bpwlDict = new Dictionary<int, bpwlItem>();
        /// <summary>
        /// xml
        /// </summary>
        /// <param name="xmlPath"></param>
        public void LoadStr(string xmlPath)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            StringReader sr = new StringReader(xmlPath);
            xd.Load(sr);

            Loadbusuan(xd);
            Loadbpwl(xd);
        }

        public void Loadbusuan(XmlDocument xd)
        {
            XmlNodeList xnl = xd.SelectNodes("/root/randtaskbusuan/item");
            for (int i = 0; i < xnl.Count; i++)
            {
                busuanItem item = new busuanItem()
                {
                    id = int.Parse(xnl[i].Attributes.Item(0).Value),
                    armid = int.Parse(xnl[i].Attributes.Item(1).Value),
                    dogkind = int.Parse(xnl[i].Attributes.Item(2).Value)
                };
                // Keyed by the id attribute; duplicate ids make Add throw.
                busuanDict.Add(item.id, item);
            }
        }

        public void Loadbpwl(XmlDocument xd)
        {
            // Attributes are read by position: the exp, wu and minjie min/max pairs, then headid.
            XmlNodeList xnl = xd.SelectNodes("/root/randtaskbpwl/item");
            for (int i = 0; i < xnl.Count; i++)
            {
                bpwlItem item = new bpwlItem()
                {
                    exp_min = int.Parse(xnl[i].Attributes.Item(0).Value),
                    exp_max = int.Parse(xnl[i].Attributes.Item(1).Value),
                    wu_min = int.Parse(xnl[i].Attributes.Item(2).Value),
                    wu_max = int.Parse(xnl[i].Attributes.Item(3).Value),
                    minjie_min = int.Parse(xnl[i].Attributes.Item(4).Value),
                    minjie_max = int.Parse(xnl[i].Attributes.Item(5).Value),
                    headid = int.Parse(xnl[i].Attributes.Item(6).Value)
                };
                // Keyed by row position, not by any attribute. The first item gets key 0 and the
                // third gets key 2, so keys follow document order and cannot collide within one
                // load. Reordering items in the XML changes which key each row has.
                bpwlDict.Add(i, item);
            }
        }

        public class busuanItem
        {
            public int id;
            public int armid;
            public int dogkind;
        }

        public class bpwlItem
        {
            public int exp_min;
            public int exp_max;
            public int wu_min;
            public int wu_max;
            public int minjie_min;
            public int minjie_max;
            public int headid;
        }


    }
}

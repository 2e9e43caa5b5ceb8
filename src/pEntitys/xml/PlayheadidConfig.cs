/*
 * Maps head ids to their two state values. LoadStr parses its argument as XML text read through a
 * StringReader, not opened as a file. Loadplayheadid then turns each /root/playheadid/item into a
 * playheadidItem keyed by headid, reading the attributes by position: headid, state, stateother.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace pEntitys.xml
{
    public class PlayheadidConfig
    {
        #region 单例
        public static readonly PlayheadidConfig me = new PlayheadidConfig();
        #endregion


        public Dictionary<int, playheadidItem> playheadidDict = new Dictionary<int, playheadidItem>();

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

            Loadplayheadid(xd);
        }

        public void Loadplayheadid(XmlDocument xd)
        {
            XmlNodeList xnl = xd.SelectNodes("/root/playheadid/item");
            for (int i = 0; i < xnl.Count; i++)
            {
                playheadidItem item = new playheadidItem()
                {
                    headid = int.Parse(xnl[i].Attributes.Item(0).Value),
                    state = int.Parse(xnl[i].Attributes.Item(1).Value),
                    stateother = int.Parse(xnl[i].Attributes.Item(2).Value)
                };
                // A duplicate headid makes Add throw. The dictionary is never cleared, so a second
                // LoadStr on me repeats every key and fails.
                playheadidDict.Add(item.headid, item);
            }
        }

        public class playheadidItem
        {
            public int headid;
            public int state;
            public int stateother;
        }

    }
}

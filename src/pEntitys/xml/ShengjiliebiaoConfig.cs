/*
 * Maps title ids to two text values from /root/pkg/item rows. LoadStr parses its argument as XML
 * text, and Loadpkg stores each row in pkgDict under titleid (attribute 0), keeping putong and
 * huangzuan (attributes 1 and 2) as unparsed strings.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace pEntitys.xml
{
    public class ShengjiliebiaoConfig
    {
        #region 单例
        public static readonly ShengjiliebiaoConfig me = new ShengjiliebiaoConfig();
        #endregion


        public Dictionary<int, pkgItem> pkgDict = new Dictionary<int, pkgItem>();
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

            Loadpkg(xd);
        }

        public void Loadpkg(XmlDocument xd)
        {
            XmlNodeList xnl = xd.SelectNodes("/root/pkg/item");
            for (int i = 0; i < xnl.Count; i++)
            {
                pkgItem item = new pkgItem()
                {
                    titleid = int.Parse(xnl[i].Attributes.Item(0).Value),
                    putong = xnl[i].Attributes.Item(1).Value,
                    huangzuan = xnl[i].Attributes.Item(2).Value
                };
                // A repeated titleid makes Add throw, and a non-numeric titleid makes int.Parse
                // throw.
                pkgDict.Add(item.titleid, item);
            }
        }

        public class pkgItem
        {
            public int titleid;
            public string putong;
            public string huangzuan;
        }


    }
}

/*
 * Loads the words from the /dirty_words/word elements of the first string in the list into
 * dirtywordList, keeping each word once.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace pEntitys.xml
{
    public class DirtywordConfig : pEntitys.Base.BaseXmlConfig
    {
        public static readonly DirtywordConfig me = new DirtywordConfig();

        public List<string> dirtywordList = new List<string>();

        public override void LoadXml(List<string> xmlStr)
        {
            string xmlpath = xmlStr[0];
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xmlpath);

            Loaddirtyword(xd);
        }

        public void Loaddirtyword(XmlDocument xd)
        {
            XmlNodeList xmlNodeList = xd.SelectNodes("/dirty_words/word");
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                // Only the element's first attribute is read, whatever its name.
                string dirtyword = xmlNodeList.Item(i).Attributes.Item(0).Value;
                // The Contains check skips repeats, including words left from an earlier load,
                // since the list is never cleared.
                if (!dirtywordList.Contains(dirtyword))
                {
                    dirtywordList.Add(dirtyword);
                }
            }
        }
    }
}

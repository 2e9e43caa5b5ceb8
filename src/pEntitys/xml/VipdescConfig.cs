/*
 * Loads VIP description entries from the first XML string into vipdescDict, keyed by id, with each
 * entry's desc made by joining the desc attributes of its context children with newlines.
 */
#define SERVER
#define CLIENT
using System.Collections.Generic;
using pEntitys;
using System.Xml;
using pEntitys.Base;

namespace pEntitys.xml
{
    public class VipdescConfig : BaseXmlConfig
    {
        public static readonly VipdescConfig me = new VipdescConfig();

		public Dictionary<int, vipdescItem> vipdescDict = new Dictionary<int, vipdescItem>();
		
		public class vipdescItem
		{
			public int id;
			public int chongzhi;
			public string desc;
		}

		public override void LoadXml(List<string> xmlStr)
		{
			System.Xml.XmlDocument xmlObj = new System.Xml.XmlDocument();
			xmlObj.LoadXml(xmlStr[0]);
			Loadvipdesc(xmlObj);
		}
		
		private void Loadvipdesc(XmlDocument xd)
		{
			XmlNodeList vipdescList = xd.SelectNodes("/root/vipdesc/item");
			for (int i = 0; i < vipdescList.Count; i++)
			{
			    string content = null;
			    XmlNodeList contentList = vipdescList.Item(i).SelectNodes("context");
			    for (int j = 0; j < contentList.Count; j ++){
			        // Joins with "\n" and adds none after the last part, so contexts "A" and "B"
			        // give "A\nB"; with no context children, content stays null.
			        content += contentList.Item(j).Attributes.GetNamedItem("desc").Value + (j == contentList.Count -1 ? string.Empty : "\n");
			    } 
				vipdescItem item = new vipdescItem
				{id = int.Parse(vipdescList.Item(i).Attributes.GetNamedItem("id").Value),
					chongzhi = int.Parse(vipdescList.Item(i).Attributes.GetNamedItem("chongzhilimit").Value),
					desc = content
				};
				vipdescDict.Add(item.id, item);
			}
		}
	}
}

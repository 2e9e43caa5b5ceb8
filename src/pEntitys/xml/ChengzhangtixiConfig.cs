/*
 * Parses XML into a two-level lookup. Each type element under root becomes a chengzhangKind keyed
 * by its first attribute, and it holds its child entries keyed by taskid.
 */
using System.Xml;
using System.IO;
using pEntitys.Base;
using System.Collections.Generic;

namespace pEntitys.xml
{
	public class ChengzhangtixiConfig
	{
	 	public static readonly ChengzhangtixiConfig me = new ChengzhangtixiConfig();
		public Dictionary<int,chengzhangKind> chengzhangDict = new Dictionary<int,chengzhangKind> ();
		/// <summary>
		/// The argument goes into a StringReader, so it is parsed as XML text itself and is not
		/// opened as a file path.
		/// </summary>
		public void LoadStr (string xmlPath)
		{
			XmlDocument xd=new XmlDocument();
			StringReader sr = new StringReader (xmlPath);
			xd.Load(sr);
			Loadchengzhang(xd);
		}

		public class chengzhangKind{
			public int id;
			public Dictionary<int,chengzhangItem> czdict = new Dictionary<int,chengzhangItem> ();
		}

		public class chengzhangItem{
			public int taskid;
			public int value;
			public string desc;
		}

		public void Loadchengzhang(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/type");
			for(int i=0;i<nl.Count;i++){
				// ChildNodes includes every kind of child node. Each child must be an element with
				// at least three attributes, because a comment or text node there has no
				// attributes and the loop throws.
				XmlNodeList nl2 = nl.Item (i).ChildNodes;
				Dictionary<int,chengzhangItem> item = new Dictionary<int, chengzhangItem> ();
				for(int j=0;j<nl2.Count;j++){
					chengzhangItem temp = new chengzhangItem(){
						taskid=int.Parse(nl2.Item(j).Attributes.Item(0).Value),
						value=int.Parse(nl2.Item(j).Attributes.Item(1).Value),
						desc=nl2.Item(j).Attributes.Item(2).Value,
					};
					// A repeated taskid within one type throws. The same taskid under different
					// types is fine, since each type gets its own dictionary.
					item.Add (temp.taskid, temp);
				}
				chengzhangKind temp3 = new chengzhangKind () {
					id = int.Parse (nl.Item (i).Attributes.Item (0).Value),
					czdict = item,
				};
				chengzhangDict.Add(temp3.id,temp3);
			}
		}
	}

   
}

/*
 * Loads formation definitions from the first XML string into zhenxingDict, keyed by id, each with
 * exactly five position slots. Loadzhenxing reads every xy node in the document as one flat list
 * and hands them out five at a time by position: item i takes nodes 5i through 5i+4. Each item
 * therefore needs exactly five xy children in order; more or fewer shifts every later item's
 * slots, and a shortfall at the end leaves Item(j) null and throws. Per-slot coordinates, posid
 * and desc are required, and the bonus percentages fall back to 0. On items, id, name,
 * need_title_id and the three desc attributes are required, and the stat bonuses are optional.
 */
#define SERVER
#define CLIENT
using System.Collections.Generic;
using pEntitys;
using System.Xml;
using pEntitys.Base;

namespace pEntitys.xml
{
    public class ZhenxingConfig : BaseXmlConfig
    {
        /// <summary>
        /// Single shared instance through which readers reach zhenxingDict after LoadXml.
        /// </summary>
        public static readonly ZhenxingConfig me = new ZhenxingConfig();

        /// <summary>
        /// Keyed by the item's id attribute; a repeated id makes Add throw ArgumentException.
        /// </summary>
        public Dictionary<int, zhenxingItem> zhenxingDict = new Dictionary<int, zhenxingItem>();

        /// <summary>
        /// One formation; xy always has length 5, one entry per slot, in document order.
        /// </summary>
        public class zhenxingItem
        {
            public zhenxingXY[] xy; 
            public int id;
			public string name;
			public int need_title_id;
			public string desc;
			public string desc1;
			public string desc2;
			public int all_add_wu;
			public int all_add_fang;
			public int all_add_min;
			public int all_add_zhi;
			public int all_add_ren;
			public int qibing_add_wu;
			public int qingbing_add_wu;
			public int gongbing_add_wu;
			public int qibing_add_xingdong;
			public int all_add_xingdong;
			public int all_xingdong_range;
        }

        /// <summary>
        /// One slot of a formation. x, y, xp, yp, posid and desc are required in the XML, and the
        /// *_per fields default to 0.
        /// </summary>
        public class zhenxingXY
        {
            public int x;
			public int y;
			public int xp;
			public float yp;
			public int posid;
			public string desc;
			public int add_hurt_per;
			public int dec_hurt_per;
			public int add_qibing_skill_per;
			public int add_gongbing_skill_per;
			public int add_qiangbing_skill_per;
			public int add_jimou_skill_per;
			public int add_help_skill_per;

        }

        public override void LoadXml(List<string> xmlStr)
        {
            System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
            xd.LoadXml(xmlStr[0]);
            Loadzhenxing(xd);
        }
        public void Loadzhenxing(XmlDocument xd)
        {
            XmlNodeList zhenxingList = xd.SelectNodes("/root/zhenxing/item");
            // Spans every item, so a node's index depends on how many xy nodes come before it in
            // the whole document, not only in its own item.
            XmlNodeList xyList = xd.SelectNodes("/root/zhenxing/item/xy");
            for (int i = 0; i < zhenxingList.Count; i++)
            {
                // A fresh five-slot array for each item, so items never share slot objects.
                zhenxingXY[] xyA = new zhenxingXY[]{new zhenxingXY (),new zhenxingXY (),new zhenxingXY (),
													new zhenxingXY (),new zhenxingXY ()};
                // Example: for i = 2, j runs 10 to 14 and j % 5 maps those nodes to slots 0 to 4.
                for (int j = 0 + i * 5; j < 0 + i * 5 + 5; j ++)
                {
						// A missing x, y, xp, posid or desc attribute throws here, because these
						// are read without a null check.
						xyA[j % 5].x =int.Parse(xyList.Item(j).Attributes.GetNamedItem("x").Value);
						xyA[j % 5].y =int.Parse(xyList.Item(j).Attributes.GetNamedItem("y").Value);
						xyA[j % 5].xp =int.Parse(xyList.Item(j).Attributes.GetNamedItem("xp").Value);
						// yp is the only float here, and it is parsed with the invariant culture's
						// decimal separator.
						xyA[j % 5].yp =float.Parse(xyList.Item(j).Attributes.GetNamedItem("yp").Value, System.Globalization.CultureInfo.InvariantCulture);
						xyA[j % 5].posid =int.Parse(xyList.Item(j).Attributes.GetNamedItem("posid").Value);
						xyA[j % 5].desc =xyList.Item(j).Attributes.GetNamedItem("desc").Value;
						// Optional: an absent attribute gives 0, but a present one that is not an
						// integer still throws.
						xyA[j % 5].add_hurt_per =xyList.Item(j).Attributes.GetNamedItem("add_hurt_per")!= null ? 
												int.Parse(xyList.Item(j).Attributes.GetNamedItem("add_hurt_per").Value) : 0;
						xyA[j % 5].dec_hurt_per =xyList.Item(j).Attributes.GetNamedItem("dec_hurt_per")!= null ? 
						                         int.Parse(xyList.Item(j).Attributes.GetNamedItem("dec_hurt_per").Value) : 0;
						xyA[j % 5].add_qibing_skill_per =xyList.Item(j).Attributes.GetNamedItem("add_qibing_skill_per")!= null ? 
						                                 int.Parse(xyList.Item(j).Attributes.GetNamedItem("add_qibing_skill_per").Value) : 0;
						xyA[j % 5].add_gongbing_skill_per =xyList.Item(j).Attributes.GetNamedItem("add_gongbing_skill_per")!= null ? 
						                                   int.Parse(xyList.Item(j).Attributes.GetNamedItem("add_gongbing_skill_per").Value) : 0;
						xyA[j % 5].add_qiangbing_skill_per =xyList.Item(j).Attributes.GetNamedItem("add_qiangbing_skill_per")!= null ? 
						                                    int.Parse(xyList.Item(j).Attributes.GetNamedItem("add_qiangbing_skill_per").Value) : 0;
						xyA[j % 5].add_jimou_skill_per =xyList.Item(j).Attributes.GetNamedItem("add_jimou_skill_per")!= null ? 
						                                int.Parse(xyList.Item(j).Attributes.GetNamedItem("add_jimou_skill_per").Value) : 0;
						xyA[j % 5].add_help_skill_per =xyList.Item(j).Attributes.GetNamedItem("add_help_skill_per")!= null ? 
						                               int.Parse(xyList.Item(j).Attributes.GetNamedItem("add_help_skill_per").Value) : 0;
                }
                // need_title_id and the three desc strings have no fallback; the stat bonuses from
                // all_add_wu onward default to 0 when absent.
                zhenxingItem item = new zhenxingItem
				{xy =xyA,
					id =int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("id").Value),
					name=zhenxingList.Item(i).Attributes.GetNamedItem("name").Value,
					need_title_id=int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("need_title_id").Value),
					desc=zhenxingList.Item(i).Attributes.GetNamedItem("desc").Value,
					desc1=zhenxingList.Item(i).Attributes.GetNamedItem("desc1").Value,
					desc2=zhenxingList.Item(i).Attributes.GetNamedItem("desc2").Value,
					all_add_wu=zhenxingList.Item(i).Attributes.GetNamedItem("all_add_wu") != null? 
					           int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("all_add_wu").Value) : 0,
					all_add_fang=zhenxingList.Item(i).Attributes.GetNamedItem("all_add_fang") != null ? 
					             int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("all_add_fang").Value) : 0,
					all_add_min=zhenxingList.Item(i).Attributes.GetNamedItem("all_add_min") != null ?
					            int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("all_add_min").Value) : 0,
					all_add_zhi=zhenxingList.Item(i).Attributes.GetNamedItem("all_add_zhi") != null ? 
					            int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("all_add_zhi").Value) : 0,
					all_add_ren=zhenxingList.Item(i).Attributes.GetNamedItem("all_add_ren") != null ? 
					            int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("all_add_ren").Value) : 0,
					qibing_add_wu=zhenxingList.Item(i).Attributes.GetNamedItem("qibing_add_wu")!= null ? 
					              int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("qibing_add_wu").Value) : 0,
					qingbing_add_wu=zhenxingList.Item(i).Attributes.GetNamedItem("qingbing_add_wu")!= null ?
					                int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("qingbing_add_wu").Value) : 0,
					gongbing_add_wu=zhenxingList.Item(i).Attributes.GetNamedItem("gongbing_add_wu")!= null ?
					                int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("gongbing_add_wu").Value) : 0,
					qibing_add_xingdong=zhenxingList.Item(i).Attributes.GetNamedItem("qibing_add_xingdong") != null? 
					                    int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("qibing_add_xingdong").Value) : 0,
					all_add_xingdong=zhenxingList.Item(i).Attributes.GetNamedItem("all_add_xingdong")!= null?
					                 int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("all_add_xingdong").Value) : 0,
					all_xingdong_range=zhenxingList.Item(i).Attributes.GetNamedItem("all_xingdong_range")!= null?
					                    int.Parse(zhenxingList.Item(i).Attributes.GetNamedItem("all_xingdong_range").Value) : 0};
 
                // Formations are added in document order; if one throws, those already added
                // remain.
                zhenxingDict.Add(item.id, item);
            }
        }
    }
}

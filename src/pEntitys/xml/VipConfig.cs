/*
 * Builds a table of VIP levels from the first XML string, keyed by each item's level attribute.
 * Loadvip first collects each kind of child as one flat list across the whole document, for
 * example every bu_chong_liang_cao under every item, and then walks the items by position, picking
 * from each list by index. Item 0 reads only level, chongzhi_limit and three per-item values, and
 * leaves the rest at 0 with qianghua null. Later items take their other values from position i-1
 * of the flat lists, so those child elements are expected to appear from the second item onward.
 */
#define SERVER
#define CLIENT
using System.Collections.Generic;
using pEntitys;
using System.Xml;
using pEntitys.Base;

namespace pEntitys.xml
{
    public class VipConfig : BaseXmlConfig
    {
        /// <summary>
        /// Single shared instance through which readers reach vipDict after LoadXml.
        /// </summary>
        public static readonly VipConfig me = new VipConfig();

	    /// <summary>
	    /// Keyed by level. An item without a level attribute maps to 0, and a second key already
	    /// present makes Add throw.
	    /// </summary>
	    public Dictionary<int, vipItem> vipDict = new Dictionary<int, vipItem>();
		
		public class vipItem
		{
			public int level;
			/// <summary>
			/// Declared long, but it is filled through int.Parse, so its values stay within int
			/// range.
			/// </summary>
			public long chongzhilimit;
			public int buchongliangcao;
			public int zizhongbao;
			public int qiangzheng;
			public int shilian;
			public int shuangbeika;
			public float zhandoujiasu; 
			public int jiaoyiwei;
			public int jiaoyishijian;
			/// <summary>
			/// One float per item child of the item's qiang_hua node; null for the first VIP item.
			/// </summary>
			public float[] qianghua;
		}

		public override void LoadXml(List<string> xmlStr)
		{
			System.Xml.XmlDocument xmlObj = new System.Xml.XmlDocument();
			xmlObj.LoadXml(xmlStr[0]);
			Loadvip(xmlObj);
		}
		
		
		public void Loadvip(XmlDocument xd)
		{
			// Each list below spans all items in document order, so an index into it selects a
			// node by global position, not by its parent item.
			XmlNodeList vipList = xd.SelectNodes("/root/vip/item");
			XmlNodeList buchongliangGao = xd.SelectNodes("/root/vip/item/bu_chong_liang_cao");
			XmlNodeList zhenchelinliangGao = xd.SelectNodes("/root/vip/item/zhen_che_lin_liang_cao");
			XmlNodeList zhengshouList = xd.SelectNodes("/root/vip/item/zheng_shou");
			XmlNodeList shilianList = xd.SelectNodes("/root/vip/item/shi_lian");
			XmlNodeList shuanBeikaList = xd.SelectNodes("/root/vip/item/shi_yong_shuang_bei_ka");
			XmlNodeList zhandoujiasuList= xd.SelectNodes("/root/vip/item/zhan_dou_jia_su");
			XmlNodeList jiaoyiwei = xd.SelectNodes("/root/vip/item/jiao_yi_suo_wei_zhi");
			XmlNodeList jiaoyishijian = xd.SelectNodes("/root/vip/item/jiao_yi_shi_jian");
			XmlNodeList qianghua = xd.SelectNodes("/root/vip/item/qiang_hua");
			for (int i = 0; i < vipList.Count; i++)
			{
			    float[] a = null;
			    // Item i uses qiang_hua node i-1; for example, the third item (i = 2) reads the
			    // second qiang_hua node in the document.
			    if (i != 0){
			        XmlNodeList bb = qianghua.Item(i-1).SelectNodes("item");
			        a = new float[bb.Count];
			        for(int j= 0;j< bb.Count ;j ++){
			            // float.Parse uses the invariant culture, so "0.5" reads the same in every
			            // locale.
			            a[j] = float.Parse(bb.Item(j).Attributes.GetNamedItem("val").Value, System.Globalization.CultureInfo.InvariantCulture);
			        }
			    }
				vipItem item = new vipItem();
				if (i == 0)
				{
				// The != null guards only cover a missing attribute; if shuanBeikaList, jiaoyiwei
				// or jiaoyishijian has no node at position i, Item(i) is null and the read throws.
				item.level = vipList.Item(i).Attributes.GetNamedItem("level") != null ? int.Parse(vipList.Item(i).Attributes.GetNamedItem("level").Value) : 0;
				item.chongzhilimit = vipList.Item(i).Attributes.GetNamedItem("chongzhi_limit") != null ? int.Parse(vipList.Item(i).Attributes.GetNamedItem("chongzhi_limit").Value) : 0;
				item.shuangbeika = shuanBeikaList.Item(i).Attributes.GetNamedItem("val") != null ? int.Parse(shuanBeikaList.Item(i).Attributes.GetNamedItem("val").Value) : 0;
				item.jiaoyiwei = jiaoyiwei.Item(i).Attributes.GetNamedItem("val") != null ? int.Parse(jiaoyiwei.Item(i).Attributes.GetNamedItem("val").Value) : 0;
				item.jiaoyishijian = jiaoyishijian.Item(i).Attributes.GetNamedItem("val") != null ? int.Parse(jiaoyishijian.Item(i).Attributes.GetNamedItem("val").Value) : 0;
				}
				else
				{
				item.level = vipList.Item(i).Attributes.GetNamedItem("level") != null ? int.Parse(vipList.Item(i).Attributes.GetNamedItem("level").Value) : 0;
				item.chongzhilimit = vipList.Item(i).Attributes.GetNamedItem("chongzhi_limit") != null ? int.Parse(vipList.Item(i).Attributes.GetNamedItem("chongzhi_limit").Value) : 0;
				// Example: the second item (i = 1) reads the first bu_chong_liang_cao node in the
				// document. shuangbeika, jiaoyiwei and jiaoyishijian below still use index i.
				item.buchongliangcao = buchongliangGao.Item(i-1).Attributes.GetNamedItem("val") != null ? int.Parse(buchongliangGao.Item(i-1).Attributes.GetNamedItem("val").Value) : 0;
				item.zizhongbao = zhenchelinliangGao.Item(i-1).Attributes.GetNamedItem("val") != null ? int.Parse(zhenchelinliangGao.Item(i-1).Attributes.GetNamedItem("val").Value) : 0;
				item.qiangzheng = zhengshouList.Item(i-1).Attributes.GetNamedItem("val") != null ? int.Parse(zhengshouList.Item(i-1).Attributes.GetNamedItem("val").Value) : 0;
				item.shilian = shilianList.Item(i-1).Attributes.GetNamedItem("val") != null ? int.Parse(shilianList.Item(i-1).Attributes.GetNamedItem("val").Value) : 0;
				item.shuangbeika = shuanBeikaList.Item(i).Attributes.GetNamedItem("val") != null ? int.Parse(shuanBeikaList.Item(i).Attributes.GetNamedItem("val").Value) : 0;
				item.zhandoujiasu = zhandoujiasuList.Item(i-1).Attributes.GetNamedItem("val") != null ? float.Parse(zhandoujiasuList.Item(i-1).Attributes.GetNamedItem("val").Value, System.Globalization.CultureInfo.InvariantCulture) : 0;
				item.jiaoyiwei = jiaoyiwei.Item(i).Attributes.GetNamedItem("val") != null ? int.Parse(jiaoyiwei.Item(i).Attributes.GetNamedItem("val").Value) : 0;
				item.jiaoyishijian = jiaoyishijian.Item(i).Attributes.GetNamedItem("val") != null ? int.Parse(jiaoyishijian.Item(i).Attributes.GetNamedItem("val").Value) : 0;
				item.qianghua = a;
				}
				// Items are added in document order, and a duplicate level throws
				// ArgumentException.
				vipDict.Add(item.level, item);
			}
		}
	}
}

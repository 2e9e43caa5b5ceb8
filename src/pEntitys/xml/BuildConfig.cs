/*
 * Parses one XML string of building tables into lookup dictionaries on a shared instance. LoadXml
 * builds a single XmlDocument and passes it to each Load method in turn. Each method selects the
 * item elements under its own section of /root, reads their attributes by position rather than by
 * name, and adds one record per element, keyed by its first attribute. Two section elements also
 * carry a default in their own first attribute, which goes into a static field. The dictionaries
 * are never cleared, so loading a second time into the same instance throws on the first key that
 * repeats.
 */
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using pEntitys.Base;

namespace pEntitys.xml
{
	public class BuildConfig : BaseXmlConfig
	{
	 	/// <summary>
	 	/// Shared instance; its dictionaries stay empty until LoadXml is called on it.
	 	/// </summary>
	 	public static readonly BuildConfig me = new BuildConfig();
		public Dictionary<int,descItem> descDict = new Dictionary<int,descItem> ();
		public Dictionary<int,zhudianItem> zhudianDict = new Dictionary<int,zhudianItem> ();
		public Dictionary<int,shuitianItem> shuitianDict = new Dictionary<int,shuitianItem> ();
		public Dictionary<int,liangcangItem> liangcangDict = new Dictionary<int,liangcangItem> ();
		public Dictionary<int,daojudianItem> daojudianDict = new Dictionary<int,daojudianItem> ();
		public Dictionary<int,xiuliansuowuItem> xiuliansuowuDict = new Dictionary<int,xiuliansuowuItem> ();
		public Dictionary<int,xiuliansuofangItem> xiuliansuofangDict = new Dictionary<int,xiuliansuofangItem> ();
		public Dictionary<int,xiuliansuominItem> xiuliansuominDict = new Dictionary<int,xiuliansuominItem> ();
		public Dictionary<int,xiuliansuozhiItem> xiuliansuozhiDict = new Dictionary<int,xiuliansuozhiItem> ();
		public Dictionary<int,xiuliansuorenItem> xiuliansuorenDict = new Dictionary<int,xiuliansuorenItem> ();
		public Dictionary<int,yiguanItem> yiguanDict = new Dictionary<int,yiguanItem> ();
        /// <summary>
        /// Read from the first attribute of the yi_guan element itself, not from its items; static,
        /// so it is not tied to any one instance.
        /// </summary>
        public static int yiguanDefault;
        public Dictionary<int, mubingsuoItem> mubingsuoDict = new Dictionary<int, mubingsuoItem>();
        /// <summary>
        /// Read from the first attribute of the mubing_suo element itself, in the same way as
        /// yiguanDefault.
        /// </summary>
        public static int mubingsuoDefault;
		public Dictionary<int,bingyingItem> bingyingDict = new Dictionary<int,bingyingItem> ();
		public Dictionary<int,learnCost> learnDict = new Dictionary<int,learnCost> ();
		public Dictionary<int,treatCost> treatDict = new Dictionary<int,treatCost> ();
		public Dictionary<int,repairCost> repairDict = new Dictionary<int,repairCost> ();
        public Dictionary<int, spaceItem> spaceDict = new Dictionary<int, spaceItem>();
        public Dictionary<int, buildItem> buildDict = new Dictionary<int, buildItem>();
		/// <summary>
		/// Only xmlStr[0] is parsed and any further entries are ignored. The loads run in sequence
		/// with no rollback, so a parse or format error in one section propagates and leaves the
		/// earlier dictionaries already filled.
		/// </summary>
		public override void LoadXml(List<string> xmlStr)
		{
			XmlDocument xd = new XmlDocument();
			xd.LoadXml (xmlStr [0]);
			Loaddesc(xd);
			Loadzhudian(xd);
			Loadshuitian(xd);
			Loadliangcang(xd);
			Loaddaojudian(xd);
			Loadxiuliansuowu(xd);
			Loadxiuliansuofang(xd);
			Loadxiuliansuomin(xd);
			Loadxiuliansuozhi(xd);
			Loadxiuliansuoren(xd);
			Loadyiguan(xd);
			Loadmubingsuo(xd);
			Loadbingying(xd);
			Loadlearn(xd);
			Loadtreat(xd);
			Loadrepair(xd);
            Loadspace(xd);
            Loadbuild(xd);
		}
		/// <summary>
		/// Empty, so the loaded dictionaries keep their contents after Close.
		/// </summary>
		public override void Close ()
		{
			
		}

		public class descItem{
			public int id;
			public string name;
			public string desc;
		}
		/// <summary>
		/// Attributes map by position: the first is id, the second name, the third desc. Reordering
		/// them in the XML silently swaps the fields. A repeated id makes Dictionary.Add throw, and
		/// a missing section yields an empty dictionary.
		/// </summary>
		public void Loaddesc(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/build_desc/item");
			for(int i=0;i<nl.Count;i++){
				descItem temp = new descItem(){
				id=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				name=nl.Item(i).Attributes.Item(1).Value,
				desc=nl.Item(i).Attributes.Item(2).Value,
				};
				descDict.Add(temp.id,temp);
			}
		}

		public class zhudianItem{
			public int level;
			/// <summary>
			/// Kept as the raw attribute string; no loader here parses cost times.
			/// </summary>
			public string costtime;
			public int maxnumber;
			public int costgold;
			public int titleid;
		}

		/// <summary>
		/// Needs five attributes per item. With fewer, Attributes.Item returns null for the missing
		/// index and reading .Value throws.
		/// </summary>
		public void Loadzhudian(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/zhu_dian/item");
			for(int i=0;i<nl.Count;i++){
				zhudianItem temp = new zhudianItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				maxnumber=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				titleid=int.Parse(nl.Item(i).Attributes.Item(4).Value),
				};
				zhudianDict.Add(temp.level,temp);
			}
		}

		public class shuitianItem{
			public int level;
			public string costtime;
			public int food;
			public int costgold;
		}

		public void Loadshuitian(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/shui_tian/item");
			for(int i=0;i<nl.Count;i++){
				shuitianItem temp = new shuitianItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				food=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				};
				shuitianDict.Add(temp.level,temp);
			}
		}

		public class liangcangItem{
			public int level;
			public string costtime;
			public int save;
			public int costgold;
		}

		public void Loadliangcang(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/liang_cang/item");
			for(int i=0;i<nl.Count;i++){
				liangcangItem temp = new liangcangItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				save=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				};
				liangcangDict.Add(temp.level,temp);
			}
		}

		public class daojudianItem{
			public int level;
			public string costtime;
			public int costgold;
			public int zhudianlevel;
		}

		public void Loaddaojudian(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/daoju_dian/item");
			for(int i=0;i<nl.Count;i++){
				// The fourth attribute is optional. XmlAttributeCollection.Item returns null past
				// the last attribute, so an item with only three attributes gets zhudianlevel 1.
				daojudianItem temp = new daojudianItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				costgold=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				zhudianlevel=nl.Item(i).Attributes.Item(3)!=null?int.Parse(nl.Item(i).Attributes.Item(3).Value):1,
				};
				daojudianDict.Add(temp.level,temp);
			}
		}

		public class xiuliansuowuItem{
			public int level;
			public string costtime;
			public int maxlevel;
			public int costgold;
			public int zhudianlevel;
		}

		/// <summary>
		/// The five xiuliansuo loaders share this layout: level, costtime, maxlevel, costgold, then
		/// an optional fifth attribute for zhudianlevel that defaults to 1 when absent.
		/// </summary>
		public void Loadxiuliansuowu(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/xiuliansuo_wu/item");
			for(int i=0;i<nl.Count;i++){
				// An item with four attributes, such as level 3, a cost time, maxlevel 10 and
				// costgold 200, gets zhudianlevel 1.
				xiuliansuowuItem temp = new xiuliansuowuItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				maxlevel=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				zhudianlevel=nl.Item(i).Attributes.Item(4)!=null?int.Parse(nl.Item(i).Attributes.Item(4).Value):1,
				};
				xiuliansuowuDict.Add(temp.level,temp);
			}
		}

		public class xiuliansuofangItem{
			public int level;
			public string costtime;
			public int maxlevel;
			public int costgold;
			public int zhudianlevel;
		}

		public void Loadxiuliansuofang(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/xiuliansuo_fang/item");
			for(int i=0;i<nl.Count;i++){
				xiuliansuofangItem temp = new xiuliansuofangItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				maxlevel=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				zhudianlevel=nl.Item(i).Attributes.Item(4)!=null?int.Parse(nl.Item(i).Attributes.Item(4).Value):1,
				};
				xiuliansuofangDict.Add(temp.level,temp);
			}
		}

		public class xiuliansuominItem{
			public int level;
			public string costtime;
			public int maxlevel;
			public int costgold;
			public int zhudianlevel;
		}

		public void Loadxiuliansuomin(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/xiuliansuo_min/item");
			for(int i=0;i<nl.Count;i++){
				// Each xiuliansuo section fills its own dictionary, so the same level may appear
				// in every section without a clash.
				xiuliansuominItem temp = new xiuliansuominItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				maxlevel=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				zhudianlevel=nl.Item(i).Attributes.Item(4)!=null?int.Parse(nl.Item(i).Attributes.Item(4).Value):1,
				};
				xiuliansuominDict.Add(temp.level,temp);
			}
		}

		public class xiuliansuozhiItem{
			public int level;
			public string costtime;
			public int maxlevel;
			public int costgold;
			public int zhudianlevel;
		}

		public void Loadxiuliansuozhi(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/xiuliansuo_zhi/item");
			for(int i=0;i<nl.Count;i++){
				xiuliansuozhiItem temp = new xiuliansuozhiItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				maxlevel=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				zhudianlevel=nl.Item(i).Attributes.Item(4)!=null?int.Parse(nl.Item(i).Attributes.Item(4).Value):1,
				};
				xiuliansuozhiDict.Add(temp.level,temp);
			}
		}

		public class xiuliansuorenItem{
			public int level;
			public string costtime;
			public int maxlevel;
			public int costgold;
			public int zhudianlevel;
		}

		public void Loadxiuliansuoren(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/xiuliansuo_ren/item");
			for(int i=0;i<nl.Count;i++){
				xiuliansuorenItem temp = new xiuliansuorenItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				maxlevel=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				zhudianlevel=nl.Item(i).Attributes.Item(4)!=null?int.Parse(nl.Item(i).Attributes.Item(4).Value):1,
				};
				xiuliansuorenDict.Add(temp.level,temp);
			}
		}

		public class yiguanItem{
			public int level;
			public string costtime;
			public float dectime;
			public int costgold;
			public int zhudianlevel;
		}

		/// <summary>
		/// The yi_guan element must exist and have at least one attribute. Otherwise nl.Item(0) is
		/// null and this throws before any item is read or added.
		/// </summary>
		public void Loadyiguan(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/yi_guan");
			yiguanDefault=int.Parse(nl.Item(0).Attributes.Item(0).Value);
			nl = xd.SelectNodes("/root/yi_guan/item");
			for(int i=0;i<nl.Count;i++){
				// dectime is parsed with InvariantCulture, so "0.5" reads as 0.5 whatever the
				// machine culture is. The int fields use int.Parse with the current culture.
				yiguanItem temp = new yiguanItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				dectime=float.Parse(nl.Item(i).Attributes.Item(2).Value, CultureInfo.InvariantCulture),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				zhudianlevel=nl.Item(i).Attributes.Item(4)!=null?int.Parse(nl.Item(i).Attributes.Item(4).Value):1,
				};
				yiguanDict.Add(temp.level,temp);
			}
		}

		public class mubingsuoItem{
			public int level;
			public string costtime;
			public int number;
			public int costgold;
		}

		/// <summary>
		/// Same rule as Loadyiguan: a missing mubing_suo element or attribute throws before any
		/// items load.
		/// </summary>
		public void Loadmubingsuo(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/mubing_suo");
			mubingsuoDefault=int.Parse(nl.Item(0).Attributes.Item(0).Value);

			nl = xd.SelectNodes("/root/mubing_suo/item");
			for(int i=0;i<nl.Count;i++){
				mubingsuoItem temp = new mubingsuoItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				number=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				};
				mubingsuoDict.Add(temp.level,temp);
			}
		}

		public class bingyingItem{
			public int level;
			public string costtime;
			public int save;
			public int costgold;
		}

		public void Loadbingying(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/bing_ying/item");
			for(int i=0;i<nl.Count;i++){
				bingyingItem temp = new bingyingItem(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				costtime=nl.Item(i).Attributes.Item(1).Value,
				save=int.Parse(nl.Item(i).Attributes.Item(2).Value),
				costgold=int.Parse(nl.Item(i).Attributes.Item(3).Value),
				};
				bingyingDict.Add(temp.level,temp);
			}
		}

		public class learnCost{
			public int level;
			public int gold;
			public string costtime;
			public int jingpo;
		}

		/// <summary>
		/// Branches on the exact attribute count. With exactly four, the fourth becomes jingpo.
		/// With any other count, only the first three are read and jingpo stays 0, so an item with
		/// five attributes also loses its fourth value.
		/// </summary>
		public void Loadlearn(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/cost/learn/item");
			for(int i=0;i<nl.Count;i++){
				learnCost temp = null;

				// Three attributes are still required in both branches; with two, the costtime
				// read throws.
				if(nl.Item(i).Attributes.Count==4){
					temp = new learnCost(){
						level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
						gold=int.Parse(nl.Item(i).Attributes.Item(1).Value),
						costtime=nl.Item(i).Attributes.Item(2).Value,
						jingpo=int.Parse(nl.Item(i).Attributes.Item(3).Value),
					};
				}else{
					temp = new learnCost(){
						level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
						gold=int.Parse(nl.Item(i).Attributes.Item(1).Value),
						costtime=nl.Item(i).Attributes.Item(2).Value,
					};
				}

				learnDict.Add(temp.level,temp);
			}
		}

		public class treatCost{
			public int level;
			public int gold;
			public string costtime;
		}

		public void Loadtreat(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/cost/treat/item");
			for(int i=0;i<nl.Count;i++){
				// Three positional attributes: level, gold and costtime.
				treatCost temp = new treatCost(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				gold=int.Parse(nl.Item(i).Attributes.Item(1).Value),
				costtime=nl.Item(i).Attributes.Item(2).Value,
				};
				treatDict.Add(temp.level,temp);
			}
		}

		public class repairCost{
			public int level;
			public int gold;
		}

		public void Loadrepair(XmlDocument xd)
		{
			XmlNodeList nl = xd.SelectNodes("/root/cost/repair/item");
			for(int i=0;i<nl.Count;i++){
				// Two positional attributes: level and gold.
				repairCost temp = new repairCost(){
				level=int.Parse(nl.Item(i).Attributes.Item(0).Value),
				gold=int.Parse(nl.Item(i).Attributes.Item(1).Value),
				};
				repairDict.Add(temp.level,temp);
			}
		}

        public class spaceItem
        {
            public int posid;
            public int canUsed;
            public int condition;
            public int conditionValue;
        }

        /// <summary>
        /// Keyed by posid, so duplicate positions throw. The third and fourth attributes are
        /// optional and default to 0. An item with only posid and canUsed gets condition 0 and
        /// conditionValue 0. Because attributes are read by position, a fourth value cannot be
        /// given without a third.
        /// </summary>
        public void Loadspace(XmlDocument xd)
        {
            XmlNodeList nl = xd.SelectNodes("/root/SpaceConfig/item");
            for (int i = 0; i < nl.Count; i++)
            {
                // canUsed is stored as a parsed int, not a bool.
                spaceItem temp = new spaceItem()
                {
                    posid = int.Parse(nl.Item(i).Attributes.Item(0).Value),
                    canUsed = int.Parse(nl.Item(i).Attributes.Item(1).Value),
                    condition = nl.Item(i).Attributes.Item(2) != null ? int.Parse(nl.Item(i).Attributes.Item(2).Value) : 0,
                    conditionValue = nl.Item(i).Attributes.Item(3) != null ? int.Parse(nl.Item(i).Attributes.Item(3).Value) : 0
                };
                spaceDict.Add(temp.posid, temp);
            }
        }

        public class buildItem
        {
        	public int id;
        	public string costtime;
        	public int costgold;
            public int maxcount;
            public int unbuildcost;
        }

        /// <summary>
        /// Reads four positional attributes: id, costtime, costgold, then unbuildcost, which is the
        /// fourth. All four are required.
        /// </summary>
        public void Loadbuild(XmlDocument xd)
        {
            XmlNodeList nl = xd.SelectNodes("/root/BuildingConfig/item");
        	for(int i=0;i<nl.Count;i++){
        		buildItem temp = new buildItem(){
        		id=int.Parse(nl.Item(i).Attributes.Item(0).Value),
        		costtime=nl.Item(i).Attributes.Item(1).Value,
                costgold=int.Parse(nl.Item(i).Attributes.Item(2).Value),
                unbuildcost=int.Parse(nl.Item(i).Attributes.Item(3).Value),
        		};
                buildDict.Add(temp.id, temp);
        	}
        }

	}

   
}

/*
 * Parses one XML string into the stage-progression configuration held on a shared singleton: one
 * base settings block, one compute block, and a dictionary of cities, each with its ordered steps.
 * LoadXml parses only the first string, then runs loadBase, loadTuitu and loadCompute against the
 * same XmlDocument. loadBase and loadCompute replace their field wholesale, while loadTuitu adds
 * into tuituDict, which nothing here clears, so loading the same city ids a second time throws on
 * the duplicate key. A missing required element or attribute surfaces as a NullReferenceException
 * when .Value is read, and a non-numeric value as a FormatException from int.Parse.
 */
#define SERVER
#define CLIENT
using System.Collections.Generic;
using pEntitys;
using pEntitys.Base;
using System.Xml;

namespace pEntitys.xml
{
    public class TuituConfig : BaseXmlConfig
    {
        /// <summary>
        /// Single shared instance; its fields are public and are filled in place by LoadXml, so
        /// readers see the results through this object.
        /// </summary>
        public static readonly TuituConfig me = new TuituConfig();
		
		/// <summary>
		/// Until loadBase runs, this holds a BaseItem with zero fields and a null minxinadd.
		/// </summary>
		public BaseItem baseItem = new BaseItem();
	
		/// <summary>
		/// Until loadCompute runs, this holds a ComputeItem with zero fields and null decHp and
		/// incHurt arrays.
		/// </summary>
		public ComputeItem compItem = new ComputeItem();
        /// <summary>
        /// Keyed by each city's id attribute; a repeated id makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public Dictionary<int, TuituItem> tuituDict = new Dictionary<int, TuituItem>();


        public override void LoadXml(List<string> xmlStr)
        {
            System.Xml.XmlDocument xd = new System.Xml.XmlDocument();

            // An empty list throws ArgumentOutOfRangeException here, and any strings after the
            // first are ignored.
            xd.LoadXml(xmlStr[0]);
            loadBase(xd);
            loadTuitu(xd);
            loadCompute(xd);            
        }

        public void loadBase(XmlDocument xd)
        {
            // Only the first /root/base node is used; if there is none, Item(0) returns null and
            // the reads below throw.
            XmlNodeList baseList = xd.SelectNodes("/root/base");
            // minxinadd packs three attributes of min_xin_add_hurt in a fixed order, [min_xin,
            // add_hurt_per, max_hurt_per], so readers index it 0, 1, 2.
            BaseItem item = new BaseItem
            {kaiguan = int.Parse(baseList.Item(0).SelectSingleNode("switch").Attributes.GetNamedItem("val").Value),
			tiaozhanCD = int.Parse(baseList.Item(0).SelectSingleNode("dare_cd").Attributes.GetNamedItem("val").Value),
			saodangCD = int.Parse(baseList.Item(0).SelectSingleNode("clean_out_cd").Attributes.GetNamedItem("val").Value),
			defaultCity = int.Parse(baseList.Item(0).SelectSingleNode("default_city").Attributes.GetNamedItem("val").Value),
			minxinadd = new int[]{ int.Parse(baseList.Item(0).SelectSingleNode("min_xin_add_hurt").Attributes.GetNamedItem("min_xin").Value), 
                                    int.Parse(baseList.Item(0).SelectSingleNode("min_xin_add_hurt").Attributes.GetNamedItem("add_hurt_per").Value),
                                    int.Parse(baseList.Item(0).SelectSingleNode("min_xin_add_hurt").Attributes.GetNamedItem("max_hurt_per").Value)} };
			baseItem = item;
        }

		public void loadCompute(XmlDocument xd)
		{
			// As with base, only the first compute node is read.
			XmlNodeList computeList = xd.SelectNodes("/root/compute");
			// decHp and incHurt are two-element arrays laid out [val, hp], both taken from the
			// same child element.
			ComputeItem item = new ComputeItem
			{total =  int.Parse(computeList.Item(0).SelectSingleNode("total").Attributes.GetNamedItem("val").Value),
			firstWin = int.Parse(computeList.Item(0).SelectSingleNode("first_win").Attributes.GetNamedItem("val").Value),
			decOnTurn = int.Parse(computeList.Item(0).SelectSingleNode("dec_on_turn").Attributes.GetNamedItem("val").Value),
			decHp = new int[]{int.Parse(computeList.Item(0).SelectSingleNode("dec_hp").Attributes.GetNamedItem("val").Value),
								int.Parse(computeList.Item(0).SelectSingleNode("dec_hp").Attributes.GetNamedItem("hp").Value)},
			decDie = int.Parse(computeList.Item(0).SelectSingleNode("dec_die").Attributes.GetNamedItem("val").Value),
			incDie = int.Parse(computeList.Item(0).SelectSingleNode("inc_die").Attributes.GetNamedItem("val").Value),
			incHurt = new int[]{int.Parse(computeList.Item(0).SelectSingleNode("inc_hurt").Attributes.GetNamedItem("val").Value),
			                        int.Parse(computeList.Item(0).SelectSingleNode("inc_hurt").Attributes.GetNamedItem("hp").Value)},
			incSkill = int.Parse(computeList.Item(0).SelectSingleNode("inc_skill").Attributes.GetNamedItem("val").Value)};	
			compItem = item;
		}
		
        public void loadTuitu(XmlDocument xd)
        {
            // Each /root/city element becomes one TuituItem; only its direct step children become
            // its steps.
            XmlNodeList cityList = xd.SelectNodes("/root/city");
            TuituItem titem = null;
            StepItem sitem = null;
            for (int i = 0; i < cityList.Count; i++)
			{
                List<StepItem> stepItems = new List<StepItem>();
                titem = new TuituItem();
                titem.stepIndex = new List<int>();
				// id, name, pre_city, next_city, complete_step_id and last_difficult_step_id are
				// all required on every city.
				titem.id = int.Parse(cityList.Item(i).Attributes.GetNamedItem("id").Value);
				titem.name = cityList.Item(i).Attributes.GetNamedItem("name").Value;
				titem.preCity = int.Parse(cityList.Item(i).Attributes.GetNamedItem("pre_city").Value);
				titem.nextCity =int.Parse(cityList.Item(i).Attributes.GetNamedItem("next_city").Value);
				titem.completeStepId = int.Parse(cityList.Item(i).Attributes.GetNamedItem("complete_step_id").Value);
				titem.lastDifficultStepId = int.Parse(cityList.Item(i).Attributes.GetNamedItem("last_difficult_step_id").Value);
		        XmlNodeList stepLsit = cityList.Item(i).SelectNodes("step");
					
			for (int j = 0; j < stepLsit.Count; j++)
			{
                sitem = new StepItem();
				sitem.id = int.Parse(stepLsit.Item(j).Attributes.GetNamedItem("id").Value);
				sitem.preStep = int.Parse(stepLsit.Item(j).Attributes.GetNamedItem("pre_step").Value);
                // min_xin is the only optional step attribute and falls back to 0; every other
                // step attribute read here is required.
                sitem.minXin = stepLsit.Item(j).Attributes.GetNamedItem("min_xin") != null ? int.Parse(stepLsit.Item(j).Attributes.GetNamedItem("min_xin").Value) : 0;
				sitem.name = stepLsit.Item(j).Attributes.GetNamedItem("name").Value;
				sitem.dareType = int.Parse(stepLsit.Item(j).Attributes.GetNamedItem("dare_type").Value);
				sitem.mcName = int.Parse(stepLsit.Item(j).Attributes.GetNamedItem("mcname").Value);
				sitem.headPic = stepLsit.Item(j).Attributes.GetNamedItem("headpic").Value;
				sitem.desc = stepLsit.Item(j).Attributes.GetNamedItem("desc").Value;
					XmlNode queueNode = stepLsit.Item(j).SelectSingleNode("queue");
				// queue is [id, level], read from the first queue child of the step.
				sitem.queue = new int[]{int.Parse(queueNode.Attributes.GetNamedItem("id").Value),int.Parse(queueNode.Attributes.GetNamedItem("level").Value)};
				sitem.dareCount = int.Parse(stepLsit.Item(j).SelectSingleNode("dare_count").Attributes.GetNamedItem("val").Value);
				sitem.award = stepLsit.Item(j).SelectSingleNode("award").Attributes.GetNamedItem("val").Value;
					// Each rand_award/item becomes an int[4] of {id, kind, number, rate}; a step
					// with no rand_award gets an empty list rather than null.
					XmlNodeList awardList = stepLsit.Item(j).SelectNodes("rand_award/item");
					List<int[]> awardIA = new List<int[]>();
					for (int k = 0; k < awardList.Count; k++)
					{
						int[] awardI = new int[]{int.Parse(awardList.Item(k).Attributes.GetNamedItem("id").Value),
							int.Parse(awardList.Item(k).Attributes.GetNamedItem("kind").Value),
							int.Parse(awardList.Item(k).Attributes.GetNamedItem("number").Value),
							int.Parse(awardList.Item(k).Attributes.GetNamedItem("rate").Value)};
                        awardIA.Add(awardI);
					}
				sitem.awardList = awardIA;
				stepItems.Add(sitem);
                // stepIndex receives ids in the same order that stepList receives items, so
                // stepIndex[k] == stepList[k].id, and a step's position in stepList can be found
                // from its id.
                titem.stepIndex.Add(sitem.id);
                }

            titem.stepList = stepItems;
            // If this throws on a repeated id, cities already added stay in the dictionary.
            tuituDict.Add(titem.id, titem);
				
			}
        }

        /// <summary>
        /// Holds the values read by loadBase from the first /root/base node.
        /// </summary>
        public class BaseItem{
            public int kaiguan;
			public int tiaozhanCD;
			public int saodangCD;
			public int defaultCity;
			public int[] minxinadd;
		}

        /// <summary>
        /// One city. Its stepList and stepIndex are parallel lists in document order.
        /// </summary>
        public class TuituItem
        {
            public int id;
            public string name;
            public int preCity;
            public int nextCity;
			public int completeStepId;
			public int lastDifficultStepId;
            public List<StepItem> stepList;
            public List<int> stepIndex;

        }

        /// <summary>
        /// One step of a city, filled by the inner loop of loadTuitu.
        /// </summary>
        public class StepItem
        {
			public int id;
			public int preStep;
            public int minXin;
			public string name;
			public int dareType;
			public int mcName;
			public string headPic;
			public string desc;
			public int[] queue;
			public int dareCount;
			public string award;
            public List<int[]> awardList;

        }
		
		/// <summary>
		/// Filled by loadCompute, where every scalar comes from the val attribute of the child
		/// element with the matching name.
		/// </summary>
		public class ComputeItem
		{
			public int total;//总胜利次数
			public int firstWin;// 首胜
			public int decOnTurn;//每次胜利减少
			public int[] decHp;//血量减少
			public int decDie;//每次挑战
			public int incDie;//封魔图挑战失败
			public int[] incHurt;//血量减少伤害百分比
			public int incSkill;//每次输一场技能倍率增加	
		}
		
	
		
	}
}

/*
 * Reads rank-award tables from XML. LoadXml parses the first string of its list and passes the
 * document to LoadRankAward. LoadRankAward fills three id-keyed dictionaries from the item nodes
 * under wu_hu, ba_long and bai_lian_10. One shared instance is exposed as me, and its dictionaries
 * keep their entries between loads.
 */
using System.Xml;
using System.Collections.Generic;
using pEntitys.Base;

namespace pEntitys.xml
{
   
    public class BattleConfig : BaseXmlConfig {
       public static readonly BattleConfig me = new BattleConfig();

	   /// <summary>
	   /// Keyed by each item's id. Only LoadRankAward fills it and nothing clears it, so loading
	   /// the same ids a second time throws.
	   /// </summary>
	   public Dictionary<int, wu_hu> rankAwardWuDict = new Dictionary<int, wu_hu>();
       public Dictionary<int, ba_long> rankWardBalongDict = new Dictionary<int, ba_long>();
       public Dictionary<int,bai_lian_10> rankWardBaiLian10Dic=new Dictionary<int,bai_lian_10>();

       public class wu_hu
       {
		    public int id;
		    public string value;

	    }

       public class ba_long
       {
           public int id;
           public string value;
       }

       public class bai_lian_10
       {
           public int id;
           public string value;
       }


	   public string step1 = "4:100:1";
	   public string step2 = "4:101:3";
	   public string step3 = "4:101:2";
	   public string step4 = "4:102:1";
 
 
        public void LoadRankAward(XmlDocument xd)
        {
            // Attributes are read by position, not by name: the first is the id and goes through
            // int.Parse, which throws on non-numeric text, and the second is the value. An item
            // with fewer than two attributes fails with a null reference.
            var wu_hu_itemList = xd.SelectNodes("/root/rank_award/wu_hu/item");
            for (var i = 0; i < wu_hu_itemList.Count; i++)
            {
                var item = new wu_hu()
               {
                   id = int.Parse(wu_hu_itemList.Item(i).Attributes.Item(0).Value),
                   value = wu_hu_itemList.Item(i).Attributes.Item(1).Value,
               };
                // Dictionary.Add throws ArgumentException when an id repeats within a section,
                // which stops the rest of the load.
                rankAwardWuDict.Add(item.id, item);
            }

            var ba_long_List = xd.SelectNodes("/root/rank_award/ba_long/item");
            for (var i = 0; i < ba_long_List.Count; i++)
            {
                var item = new ba_long()
                {
                    id = int.Parse(ba_long_List.Item(i).Attributes.Item(0).Value),
                    value = ba_long_List.Item(i).Attributes.Item(1).Value,
                };
                rankWardBalongDict.Add(item.id, item);
            }

            var bai_lian_10_List = xd.SelectNodes("/root/rank_award/bai_lian_10/item");
            for (var i = 0; i < bai_lian_10_List.Count; i++) {
                var item = new bai_lian_10() {
                    id = int.Parse(bai_lian_10_List.Item(i).Attributes.Item(0).Value),
                    value = bai_lian_10_List.Item(i).Attributes.Item(1).Value,
                };
                rankWardBaiLian10Dic.Add(item.id, item);
            }
        }


       public override void LoadXml(List<string> xmlStr)
       {
           var xd = new XmlDocument();
           // With a null XmlResolver, the parser does not fetch external DTDs or entities that the
           // text refers to.
           xd.XmlResolver = null;
           // Only the first string of the list is parsed; an empty list throws
           // ArgumentOutOfRangeException.
           xd.LoadXml(xmlStr[0]);
            LoadRankAward(xd);
       }

       public class bai_lian_step
       {           
           public string step;
           public string value;
       }
    }
}

/*
 * Parses XML text into a list of step records and five single numeric settings. LoadXml builds the
 * step list first and reads the scalar settings second, so a failure in any step leaves the scalar
 * fields at their previous values. Each step gathers its queue items, its war_award entries and
 * its award text, and takes its display name from the last queue item. stepList is appended to and
 * never cleared, so a second load doubles the steps.
 */
using System.Collections.Generic;
using System.Xml;

namespace pEntitys.xml
{
    public class HuangJinConfig: pEntitys.Base.BaseXmlConfig
    {
        public static readonly HuangJinConfig me = new HuangJinConfig();

        /// <summary>
        /// These five values come from loadBase; each is read from the value or free_count
        /// attribute of the first matching element under /root.
        /// </summary>
        public uint cdValue;
        public uint cdStep;
        public uint openExp;
        public uint freeCount;
        public uint failCount;
        public List<stepItem> stepList = new List<stepItem>();

        public override void LoadXml(List<string> xmlStr)
        {
            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xmlStr[0]);
            stepDict(xd);
            loadBase(xd);
        }

        public void loadBase(XmlDocument xd)
        {
            XmlNodeList xmllist = xd.SelectNodes("/root/war_cd");
            // Item(0) is the first match; if the element is missing it is null and the attribute
            // read fails, so all five elements are required. uint.Parse also rejects negative or
            // fractional text.
            XmlNode nameNode = xmllist.Item(0);            
            cdValue = uint.Parse(nameNode.Attributes.GetNamedItem("value").Value);

            xmllist = xd.SelectNodes("/root/war_cout");
            nameNode = xmllist.Item(0);
            freeCount = uint.Parse(nameNode.Attributes.GetNamedItem("free_count").Value);

            xmllist = xd.SelectNodes("/root/cur_step_max_fail_count");
            nameNode = xmllist.Item(0);
            failCount = uint.Parse(nameNode.Attributes.GetNamedItem("value").Value);

            xmllist = xd.SelectNodes("/root/war_step_cd");
            nameNode = xmllist.Item(0);
            cdStep = uint.Parse(nameNode.Attributes.GetNamedItem("value").Value);

            xmllist = xd.SelectNodes("/root/open_exp");
            nameNode = xmllist.Item(0);
            openExp = uint.Parse(nameNode.Attributes.GetNamedItem("value").Value);
        }
        public void stepDict(XmlDocument xd)
        {
            XmlNodeList xmllist = xd.SelectNodes("/root/war/step");
            for (int i = 0; i < xmllist.Count; i++)
            {
                List<QueueItem> queueItemList = new List<QueueItem>();
                List<WarAward> warAwardList = new List<WarAward>();
                // Relative XPath: only the queue/item elements under this step are collected, in
                // document order.
                XmlNodeList queueList = xmllist.Item(i).SelectNodes("queue/item");
                int queueCount = queueList.Count;
                for (int skillCount = 0; skillCount < queueCount; skillCount++)
                {
                    QueueItem skillItem = new QueueItem()
                    {
                        queue_id = int.Parse(queueList.Item(skillCount).Attributes.GetNamedItem("queue_id").Value),
                        queue_level = int.Parse(queueList.Item(skillCount).Attributes.GetNamedItem("queue_level").Value),
                        name = queueList.Item(skillCount).Attributes.GetNamedItem("name").Value,
                    };
                    queueItemList.Add(skillItem);
                }
                XmlNodeList warAwardNodes = xmllist.Item(i).SelectNodes("war_award");
                // war_award entries are optional; a step without any gets an empty list.
                for (int awardIndex = 0; awardIndex < warAwardNodes.Count; awardIndex++)
                {
                    WarAward warAward = new WarAward()
                    {
                        rate = int.Parse(warAwardNodes.Item(awardIndex).Attributes.GetNamedItem("rate").Value),
                        itemid = int.Parse(warAwardNodes.Item(awardIndex).Attributes.GetNamedItem("itemid").Value),
                    };
                    warAwardList.Add(warAward);
                }
                // award reads the value attribute of the step's first award child, and Name copies
                // the last queue item's name; for queue items A, B, C, Name is C's name. A step
                // therefore needs at least one award and one queue item, since an empty queue
                // makes the index -1 and the list access throws.
                stepItem item = new stepItem()
                {
                    award = xmllist.Item(i).SelectNodes("award")[0].Attributes.GetNamedItem("value").Value,
                    queueItem = queueItemList,
                    war_award = warAwardList,
                    armId = int.Parse(xmllist.Item(i).Attributes.GetNamedItem("armid").Value),
                    id = int.Parse(xmllist.Item(i).Attributes.GetNamedItem("id").Value),
                    Msg = xmllist.Item(i).Attributes.GetNamedItem("Msg").Value,
                    Name = queueItemList[queueCount - 1].name,
                };
                stepList.Add(item);
            }
        }

        public class QueueItem
        {
            public int queue_id;                   //技能种类
            public int queue_level;                //技能等级
            public string name;                   //技能功能名称
        }

        public class WarAward
        {
            public int rate;
            public int itemid;
        }

        public class stepItem
        {
            public List<QueueItem> queueItem;   // 技能              
            public string award;        // 单次奖励             
            public List<WarAward> war_award;
            public int armId;           // 武将Id
            public int id;              // 关卡Id
            public string Msg;          // 战斗游戏中播报的话
            public string Name;         // 关卡名（取技能名最后一个显示）
        }
    }
}

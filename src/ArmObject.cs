/*
 * Joins one server ArmRecord with its card's static data from MyCardConfig and with the skill,
 * office and item tables loaded through ConfigController. The constructor and Update both work out
 * tunshiexp and queue the pending skill in WaitLearn. Update swaps in the new Record, while Card
 * stays as the constructor set it. XiuLianSkills filters the card's skills by the record's five
 * training levels, and HaveSkills maps learned ids to table rows. Send hands an outgoing message
 * to the socket layer as a dispatched event.
 */
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using protoc.tableconfig;
using pEntitys.Config;
using UnityEngine;
using pEntitys.xml;
using LEARN_KIND = protoc.tableconfig.LEARN_KIND;

public class ArmObject
{
    public NormalItemObj tmpItem;
    public int tunshiexp;//教学值

    /// <summary>
    /// Latest server record; Update replaces it, and it is null when the constructor received null.
    /// </summary>
    public ArmRecord Record;

    //卡牌静态信息
    public CardRecordObject Card;

    //装备的物品
    public NormalItemRecord Item;
    /// <summary>
    /// Id behind Item; 0 means the slot is empty.
    /// </summary>
    private uint itemID;

    //装备的宝物
    public NormalItemRecord JJItem;
    /// <summary>
    /// Id behind JJItem; 0 means no treasure is equipped.
    /// </summary>
    private uint JJItemID;

    /// <summary>
    /// Yields the card's skills open to this unit. Level-0 skills are always yielded; other skills
    /// only when the record's level for the skill's Kind reaches the skill's Level. For example, a
    /// wu skill of Level 3 appears once wu_level is 3 or more. Skills of any other Kind are never
    /// yielded. Because this is an iterator, Record is read again on every enumeration.
    /// </summary>
    public IEnumerable<ArmSkillObj> XiuLianSkills
    {
        get
        {
            List<ArmSkillObj> list = new List<ArmSkillObj>();
            Dictionary<int, ArmSkillObj> tmpdict = new Dictionary<int, ArmSkillObj>();

            foreach (ArmSkillObj skill in this.Card.Skills)
            {
                if (skill.Level == 0)
                {
                    yield return skill;
                    continue;
                }

                if (skill.Kind == LEARN_KIND.e_wu)
                {
                    if ((int)Record.wu_level >= skill.Level)
                    {
                        yield return skill;
                        continue;
                    }
                }
                else if (skill.Kind == LEARN_KIND.e_fang)
                {
                    if ((int)Record.fang_level >= skill.Level)
                    {
                        yield return skill;
                        continue;
                    }
                }
                else if (skill.Kind == LEARN_KIND.e_min)
                {
                    if ((int)Record.minjie_level >= skill.Level)
                    {
                        yield return skill;
                        continue;
                    }
                }
                else if (skill.Kind == LEARN_KIND.e_zhi)
                {
                    if ((int)Record.zhi_level >= skill.Level)
                    {
                        yield return skill;
                        continue;
                    }
                }
                else if (skill.Kind == LEARN_KIND.e_ren && (int)Record.ren_level >= skill.Level)
                {
                    yield return skill;
                    continue;
                }
            }
        }
    }

    /// <summary>
    /// Lazily turns each learned id in Record.skills into its skill table row. The lookup has no
    /// guard for ids that are absent from skillDict.
    /// </summary>
    public IEnumerable<SkillConfig.skillItem> HaveSkills
    {
        get
        {
            foreach (uint skillid in Record.skills)
            {
                SkillConfig.skillItem item = ConfigController.me.LoadConfig<SkillConfig>().skillDict[(int)skillid];
                yield return item;
            }
        }
    }

    /// <summary>
    /// Filled from cur_new_skill by the constructor and refilled by Update, which clears it first.
    /// </summary>
    public List<SkillConfig.skillItem> WaitLearn = new List<SkillConfig.skillItem>();
    public List<BufferObject> BufferList = new List<BufferObject>();

    public ulong id
    {
        get { return Record.qwid; }
    }

    /// <summary>
    /// Office row for official_id, or null when the office table has no such key.
    /// </summary>
    public SOfficialRecord Office
    {
        get
        {
            return ConfigController.me.LoadConfig<OfficeConfig>().OfficeDict.ContainsKey(this.Record.official_id) ? ConfigController.me.LoadConfig<OfficeConfig>().OfficeDict[this.Record.official_id] : null;
        }
    }

    /// <summary>
    /// Sum of the five training levels; levels 3, 2, 1, 0 and 4 give 10.
    /// </summary>
    public uint XiuLianLevel
    {
        get
        {
            return Record.wu_level + Record.minjie_level + Record.fang_level + Record.zhi_level + Record.ren_level;
        }
    }

    public ArmObject(ArmRecord record)
    {
        this.Record = record;

        // With a null record the object skips all setup, so Card stays null and tunshiexp stays 0.
        if (this.Record == null)
        {
            return;
        }

        // A card id missing from MyCardConfig throws here, so every object built from a record has
        // a Card.
        if (!MyCardConfig.me.Cards.ContainsKey(this.Record.card_id))
        {
            throw new Exception("找不到卡号为：" + Record.card_id + "的卡牌");
        }

        this.Card = MyCardConfig.me.Cards[this.Record.card_id];

        //得到教学值
        if (ConfigController.me.LoadConfig<CardConfig>().CardRecords[(int)record.card_id].tongshi_exp > 0)
        {
            // A positive table value is used as is; otherwise the value is derived from quality,
            // level and star.
            this.tunshiexp = (int)ConfigController.me.LoadConfig<CardConfig>().CardRecords[(int)record.card_id].tongshi_exp;
        }
        else
        { 
            // Number becomes the 1-based position of the card's quality name in this array. If no
            // name matches, Number stays 0 and the result is 0.
            string[] NameArr = new string[] { "普", "珍", "稀", "极", "无双" };
            int Number = 0;
            int level = (int)this.Record.level;
            int xin = (int)this.Record.xin;

            for (int index = 0; index < NameArr.Length; index++)
            {
                if (this.Card.pinZhi == NameArr[index])
                {
                    Number = index + 1;
                }
            }
            // Example: the second name, level 3 and xin 2 give 200*2*3*2 = 2400. With xin 0, Pow
            // returns 0.5, the int cast gives 0, and so the result is 0.
            this.tunshiexp = 200 * Number * level * (int)Mathf.Pow(2, xin - 1);
        }

        // A cur_new_skill of 0 means no pending skill; any other id has its table row queued in
        // WaitLearn.
        if (record.cur_new_skill != 0)
        {
            SkillConfig.skillItem item = ConfigController.me.LoadConfig<SkillConfig>().skillDict[(int)record.cur_new_skill];
            bool isIn = false;
            foreach (SkillConfig.skillItem armitem in this.HaveSkills)
            {
                if (item.skill_class == armitem.skill_class)
                {
                }
            }
            if (!isIn)
            {
                this.WaitLearn.Add(item);
            }
        }
    }

    /// <summary>
    /// Removes only the first buffer with the given id and returns false when none matches.
    /// Returning right after Remove stops the loop before it steps through the changed list.
    /// </summary>
    public bool RemoveBufferByID(uint id)
    {
        foreach (BufferObject bf in this.BufferList)
        {
            if (bf.id == id)
            {
                this.BufferList.Remove(bf);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Raises a SendMsgEvent.Send event through the global dispatcher, with the message object
    /// attached and the protocol id taken from the enum's hash code.
    /// </summary>
    public void Send(ProtocType pid, object obj)
    {
        SocketEvent sendevent = new SocketEvent("SendMsgEvent.Send");
        sendevent.pid = pid.GetHashCode();
        sendevent.msg = obj;
        EventDispatcher.me.dispatchEvent(sendevent);
    }

    /// <summary>
    /// An id of 0 clears JJItem; any other id loads its row from the item table with no missing-key
    /// check.
    /// </summary>
    internal void SetJJItem(uint _itemID)
    {
        this.JJItemID = _itemID;
        if (this.JJItemID == 0)
        {
            this.JJItem = null;
        }
        else
        {
            this.JJItem = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[this.JJItemID];
        }
    }

    /// <summary>
    /// Same rule as SetJJItem, applied to the equipped item slot.
    /// </summary>
    internal void SetItem(uint _itemID)
    {
        this.itemID = _itemID;
        if (this.itemID == 0)
        {
            this.Item = null;
        }
        else
        {
            this.Item = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[this.itemID];
        }
    }

    /// <summary>
    /// A null record is ignored, so the previous state stays.
    /// </summary>
    internal void Update(ArmRecord record)
    {
        if (record == null)
        {
            return;
        }

        this.Record = record;

        //得到教学值
        if (ConfigController.me.LoadConfig<CardConfig>().CardRecords[(int)record.card_id].tongshi_exp <= 0)
        {
            // tunshiexp is recomputed only when the table value is not positive; otherwise it
            // keeps its earlier value.
            string[] NameArr = new string[] { "普", "珍", "稀", "极", "无双" };
            int Number = 0;
            int level = (int)this.Record.level;
            int xin = (int)this.Record.xin;

            for (int index = 0; index < NameArr.Length; index++)
            {
                if (this.Card.pinZhi == NameArr[index])
                {
                    Number = index + 1;
                }
            }
            this.tunshiexp = 200 * Number * level * (int)Mathf.Pow(2, xin - 1);
        }

        // Cleared first so that repeated updates do not pile up old pending skills.
        this.WaitLearn.Clear();
        if (record.cur_new_skill != 0)
        {
            SkillConfig.skillItem item = ConfigController.me.LoadConfig<SkillConfig>().skillDict[(int)record.cur_new_skill];
            bool isIn = false;

            foreach (SkillConfig.skillItem armitem in this.HaveSkills)
            {
                if (item.skill_class == armitem.skill_class)
                {
                }
            }
            if (!isIn)
            {
                this.WaitLearn.Add(item);
            }
        }
    }
}

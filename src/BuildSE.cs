/*
 * Keeps the client's copy of the player's buildings and free building spaces, updates them from
 * server pushes and acknowledgements, and announces each change as a DataChangeEvent through
 * dEvent. Buildings live in buildList and are found by position or kind with linear, first-match
 * searches. Free spaces live in SpaceMsgs: a space-list reply appends to it, an added building
 * takes its entry out, and a demolish reply adds one back. changesConfig maps building kinds to
 * level thresholds paired with suffix strings; onRegister fills it and Clear rebuilds it.
 * onRegister must run first, since it subscribes every handler.
 */
using System;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using UnityEngine;


/// <summary>
/// Pairs a level threshold with the suffix string stored beside it in changesConfig.
/// </summary>
public class LingDiItemCondition
{
    public int level;
    public string ext;
    public LingDiItemCondition(int _l,string _e)
    {
        level = _l;
        ext = _e;
    }
}
/// <summary>
/// All thresholds for one building kind; Kind repeats the dictionary key the entry is stored under.
/// </summary>
public class LingDiItemChange
{
    public BUILDING_KIND Kind;
    public List<LingDiItemCondition> Conditions = new List<LingDiItemCondition>();
}

public class BuildSE : BaseCommand
{
    //创建消息静态类
    public static BuildSE me = new BuildSE();
    /// <summary>
    /// Owned building objects; every lookup and removal below matches on bd_pos or bd_kind and
    /// takes the first hit.
    /// </summary>
    public List<BuildingObj> buildList = new List<BuildingObj>();
    /// <summary>
    /// Free spaces as the server sent them; entries are removed by position when a building is
    /// added there.
    /// </summary>
    public List<SpaceMsg> SpaceMsgs = new List<SpaceMsg>();
    /// <summary>
    /// Each kind has at most one entry, because Dictionary.Add throws on a key already present.
    /// </summary>
    public Dictionary<BUILDING_KIND, LingDiItemChange> changesConfig = new Dictionary<BUILDING_KIND, LingDiItemChange>();
    /// <summary>
    /// Resets both lists and rebuilds changesConfig with the same entries onRegister adds.
    /// changesConfig is emptied first, since each Add below would throw ArgumentException for a
    /// kind still present.
    /// </summary>
    public void Clear()
    {
        buildList.Clear();
        SpaceMsgs.Clear();
        changesConfig.Clear();
        // Conditions are listed from the highest level down: 110, 61, 31 with suffixes _4, _3, _2
        // for the first five kinds, and 20, 10 with _3, _2 for the five xiuliansuo kinds.
        LingDiItemChange temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_bing_ying;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_mu_bing_suo;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_liang_cang;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_shui_tian;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_zhu_dian;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_yi_guan;
        // yi_guan and dao_ju_dian each have a single threshold of 10 with suffix _2.
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_dao_ju_dian;
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_wu;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_fang;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_min;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_zhi;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_ren;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);
    }

    /*根据pos 查找建筑物*/
    public BuildingObj FindBuildByPos(UInt32 pos)
    {
        // Linear scan in list order; returns null when no building stands at pos.
        foreach (BuildingObj vue in buildList)
        {
            if (vue.bd_pos == @pos)
            {
                return vue;
            }
        }
        return null;
    }

    public override void onRegister()
    {
        // changesConfig must not already hold these kinds when this runs; calling it again without
        // Clear in between would make the first Add throw.
        LingDiItemChange temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_bing_ying;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind,temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_mu_bing_suo;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind,temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_liang_cang;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_shui_tian;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_zhu_dian;
        temp.Conditions.Add(new LingDiItemCondition(110, "_4"));
        temp.Conditions.Add(new LingDiItemCondition(61, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(31, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_yi_guan;
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_dao_ju_dian;
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_wu;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_fang;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_min;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_zhi;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        temp = new LingDiItemChange();
        temp.Kind = BUILDING_KIND.e_building_xiuliansuo_ren;
        temp.Conditions.Add(new LingDiItemCondition(20, "_3"));
        temp.Conditions.Add(new LingDiItemCondition(10, "_2"));
        changesConfig.Add(temp.Kind, temp);

        // Six server messages are subscribed only after the table is built.
        reciveListener(ProtocType.AvailableSpaceListAck, this.onAvailableSpaceListAck);
        reciveListener(ProtocType.BuildingData, this.onBuildingData);

        reciveListener(ProtocType.LvlupBuildingAck, this.onLvlupBuildingAck);
        reciveListener(ProtocType.AddBuilding, this.onAddBuilding);
        reciveListener(ProtocType.DelBuilding, this.onDelBuilding);
        reciveListener(ProtocType.ChaiChuBuildingAck, this.onChaiChuBuildingAck);
    }

    #region 服务器返回函数

    private void onChaiChuBuildingAck(ReviceEvent eReviceEvent)
    {
        // A passing ErrorCode check returns the freed space, taken from response.msg, to SpaceMsgs
        // and raises a ChaiChuBuildingAck change. The building lookup and the DelBuilding change
        // after it run whether the check passed or not.
        ChaiChuBuildingAck response = eReviceEvent.GetMsg<ChaiChuBuildingAck>();
        if (ErrorCode(response.error_no))
        {
            SpaceMsgs.Add(response.msg);
            dEvent(new DataChangeEvent(DataChangeEvent.BuildChange, null, "ChaiChuBuildingAck"));
        }

        // i stays -1 when no building has the position in response.msg; the list is then left as
        // it is, but the change event still fires.
        int i = -1;
        for (int j = 0; j < buildList.Count; j++)
        {
            if (buildList[j].bd_pos == response.msg.pos)
            {
                i = j;
                break;
            }
        }
        if (i != -1)
        {
            buildList.RemoveAt(i);

            Debug.Log("删除建筑咯咯咯");
        }
        dEvent(new DataChangeEvent(DataChangeEvent.BuildChange, null, "DelBuilding"));
    }

    private void onDelBuilding(ReviceEvent eReviceEvent)
    {
        Debug.Log("执行建筑拆除");
        DelBuilding response = eReviceEvent.GetMsg<DelBuilding>();
        // Only the first building with the pushed position is removed; the change event is raised
        // even when none matched.
        int i = -1;
        for (int j = 0; j < buildList.Count; j++)
        {
            if (buildList[j].bd_pos == response.pos)
            {
                i= j;
                break;
            }
        }
        if (i != -1)
        {
            Debug.Log("移除掉没有");
            buildList.RemoveAt(i);
        }
        dEvent(new DataChangeEvent(DataChangeEvent.BuildChange, null, "DelBuilding"));
    }

    private void onAddBuilding(ReviceEvent eReviceEvent)
    {
        AddBuilding response = eReviceEvent.GetMsg<AddBuilding>();
        // The new building is appended before the search, so the space at its position is dropped
        // from the free list in the same step.
        BuildingObj newbd = new BuildingObj(response.bd);
        buildList.Add(newbd);
        // Drops the first free space at the new building's position; when there is none, SpaceMsgs
        // is unchanged.
        if (SpaceMsgs!=null)
        {
            int index = -1;
            for (int i = 0; i < SpaceMsgs.Count; i++)
            {
                if (SpaceMsgs[i].pos == newbd.bd_pos)
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                SpaceMsgs.RemoveAt(index);
            }
        }
        // By the time this fires, the new building is in buildList and its space is gone from
        // SpaceMsgs, and the event carries the new object.
        dEvent(new DataChangeEvent(DataChangeEvent.BuildChange, newbd, "AddBuilding"));
    }

    /*获取建筑格位信息*/
    void onAvailableSpaceListAck(ReviceEvent evt)
    {
        AvailableSpaceListAck ack = evt.GetMsg<AvailableSpaceListAck>();
        // Entries are appended without clearing, so a second reply adds to the spaces already
        // held, including any repeated positions.
        foreach (SpaceMsg vue in ack.spaceMsg)
        {
            SpaceMsgs.Add(vue);
        }
        dEvent(new DataChangeEvent(DataChangeEvent.BuildInit, null, "AvailableSpaceListAck"));
    }

    /*获取角色建筑信息*/
    void onBuildingData(ReviceEvent evt)
    {
        BuildingData response = evt.GetMsg<BuildingData>();
        // Replaces the whole list with one new BuildingObj per received entry instead of merging;
        // an empty bds leaves buildList empty. No change event is raised here.
        buildList.Clear();
        for (int i = 0; i < response.bds.Count; i++)
        {
            buildList.Add(new BuildingObj(response.bds[i]));
        }
    }

    /// <summary>
    /// Returns the first building of the given kind in list order, or null; if two buildings share
    /// a kind, the one earlier in buildList wins.
    /// </summary>
    public BuildingObj GetBuildData(BUILDING_KIND kind)
    {
        foreach (BuildingObj e in buildList)
        {
            if (e.bd_kind == kind)
            {
                return e;
            }
        }
        return null;
    }

    private void onLvlupBuildingAck(ReviceEvent evt)
    {
        LvlupBuildingAck response = evt.GetMsg<LvlupBuildingAck>();
        // On success, finds the building at building_pos and overwrites its kind as well as its
        // level with the server's values. A failed check leaves every building untouched.
        if (ErrorCode(response.error_no))
        {
            foreach (var item in buildList)
            {
                if (item.bd_pos == response.building_pos)
                {
                    item.bd_kind = response.building_kind;
                    item.bd_level = response.building_level;
                    // The upgrade event carrying the changed building is raised before the general
                    // BuildChange one, which carries no object.
                    dEvent(new DataChangeEvent(DataChangeEvent.BuildUpgradeChange, item, string.Empty));
                    dEvent(new DataChangeEvent(DataChangeEvent.BuildChange, null, "LvlupBuildingAck"));
                    // Stops after the first match; when no building has that position, neither
                    // event is raised.
                    break;
                }
            }
        }
    }
    #endregion
}

/*
 * Shows and edits which arms hold which offices, one player level per page. onRegister caches the
 * panel roots, listens for the allotment ack and calls Init. Init loads the player's arms, builds
 * the working assignment list _list and the saved snapshot _list0, fills the level tabs with
 * holder counts, and unlocks the tabs the player's title reaches. ShowWJ redraws one level's
 * office slots from _list; manual selection, auto-assignment and dismissal all edit _list, set
 * isModify and redraw. Saving diffs _list against _list0 into one request, and a successful ack
 * replaces the snapshot and recounts from the arms' own offices.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protoc;
using System;
using System.Linq;
using pEntitys;
using pEntitys.Config;
using gameproto = protoc.gameproto;
using tableconfig = protoc.tableconfig;

public class ZhuDianUI : BaseView
{

    /// <summary>
    /// Drops the ack handler registered in onRegister, so a late save reply is not delivered to a
    /// view that no longer exists.
    /// </summary>
    public override void OnDestroy()
    {

        removeRecive(ProtocType.AllotOfficialAck, onAllotOfficialAck);
    }
    /// <summary>
    /// Panel roots, filled in onRegister: index 0 holds the header labels, 2 the office slots of
    /// the current level, and 3 the level tabs.
    /// </summary>
    GameObject[] zhuDianList;
    List<ArmObject> armList = new List<ArmObject>();
    List<ZhuDianObj> _list = new List<ZhuDianObj>();
    /// <summary>
    /// Player level of the page being shown; Init overwrites this start value, and clicking a tab
    /// changes it.
    /// </summary>
    int _index = 11;
    /// <summary>
    /// Assignments as last confirmed by the server. SaveUpdateInfo diffs _list against it, and only
    /// a successful ack replaces it.
    /// </summary>
    public List<ZhuDianObj> _list0 = new List<ZhuDianObj>();
    GameObject[] XuLianItems;
    GameObject drop;
    ulong wujiangId;
    List<prgChangeData> changes;
    int curGongXun;
    /// <summary>
    /// Maps a player level to how many arms hold an office of that level; it mirrors the number1 to
    /// number10 counters and feeds the tab count labels.
    /// </summary>
    Dictionary<int, int> numDic = new Dictionary<int, int>();
    List<tableconfig.PlayerLevelRecord> AllplayerLevels = new List<tableconfig.PlayerLevelRecord>();
    /// <summary>
    /// True while a save request waits for its ack; quitting does not prompt during that time.
    /// </summary>
    bool isSave;
    /// <summary>
    /// True after any local edit of _list, and cleared only by a successful save ack.
    /// </summary>
    bool isModify;
    List<object> _data = new List<object>();
    /// <summary>
    /// Building at position 1, handed to the arm selector when an empty slot is filled.
    /// </summary>
    BuildingObj build;
    public override void onRegister()
    {
        zhuDianList = new GameObject[4];
        zhuDianList[0] = transform.FindChild("Labels").gameObject;
        zhuDianList[2] = transform.FindChild("Panel1").gameObject;
        zhuDianList[3] = transform.FindChild("Panel2").gameObject;

        reciveListener(ProtocType.AllotOfficialAck, onAllotOfficialAck);
        // Listening is set up before Init and the first save, so the ack of any later save is
        // caught.
        build = BuildSE.me.FindBuildByPos(1);
        Debug.Log("我的官职等级" + PlayerSE.me.PlayerLevel.id);
        Init();
    }
    public void Init()
    {
        foreach (Transform t in this.zhuDianList[2].transform.FindChild("Tabel"))
        {
            t.FindChild("WaitPic").gameObject.SetActive(false);
        }
        // This local list shadows the field of the same name; only allArmList keeps the result for
        // later recounts.
        List<ArmObject> armList = new List<ArmObject>();
        IEnumerable<ArmObject> _ArmList = ArmSE.me.ShowList(ArmViewMode.All);
        foreach (ArmObject arm in _ArmList)
        {
            armList.Add(arm);
        }
        allArmList = armList;
        // Arms that already hold an office seed both the working list and the per-level counts.
        foreach (ArmObject ArmObj in armList)
        {
            if (ArmObj.Office != null)
            {
                ZhuDianObj zddto = new ZhuDianObj();
                zddto.arm = ArmObj;
                zddto.office = ArmObj.Office;
                getZhiWeiNumber(zddto.office.playerlevel);
                _list.Add(zddto);
            }
        }
        // Copies the list rather than sharing it, so later edits of _list do not change the saved
        // snapshot.
        _list0 = new List<ZhuDianObj>(_list);
        List<tableconfig.PlayerLevelRecord> playerLevels = new List<tableconfig.PlayerLevelRecord>();

        foreach (KeyValuePair<int, tableconfig.PlayerLevelRecord> item in ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords)
        {
            playerLevels.Add(item.Value);
        }
        // Descending by id, so tab 0 holds the highest level id.
        playerLevels.Sort((a, b) =>
        {
            return b.id - a.id;
        });
        AllplayerLevels = playerLevels;
        for (int x = 0; x < playerLevels.Count; x++)
        {
            // The first tab, the highest level, is always hidden.
            if (x == 0)
            {
                zhuDianList[3].transform.FindChild("Tabel").GetChild(x).gameObject.SetActive(false);
            }
            else
            {
                zhuDianList[3].transform.FindChild("Tabel").GetChild(x).gameObject.SetActive(true);
            }
            // The "Zhi" prefix is what UI_OnClick uses to recognize a click on a tab.
            zhuDianList[3].transform.FindChild("Tabel").GetChild(x).name = "Zhi" + x;
            PageItem y = zhuDianList[3].transform.FindChild("Tabel").GetChild(x).GetComponent<PageItem>();
            // PageItem data is set only when the component is first added; an existing PageItem
            // keeps its old Data and IndexinPage.
            if (y == null)
            {
                y = zhuDianList[3].transform.FindChild("Tabel").GetChild(x).gameObject.AddComponent<PageItem>();
                y.Data = playerLevels[x];
                y.IndexinPage = playerLevels[x].id;
            }


            zhuDianList[3].transform.FindChild("Tabel").GetChild(x).FindChild("Label").GetComponent<UILabel>().text = playerLevels[x].name;
            refreshZhiWeiTable(x, playerLevels[x].id);
        }

        zhuDianList[3].transform.FindChild("Tabel").GetComponent<UIGrid>().Reposition();
        _index = (int)PlayerSE.me.title_id;



        // Unlocks tabs 0 to 11 - title_id, switching them to the ZhuBarBg2 background and enabling
        // their colliders. For example, title_id 8 unlocks tabs 0 through 3. Locked tabs keep the
        // ZhuBarBg sprite that the "Background" click checks.
        for (int x = 0; x <= 11 - _index; x++)
        {
            zhuDianList[3].transform.FindChild("Tabel").GetChild(x).FindChild("Background").GetComponent<UISprite>().spriteName = "ZhuBarBg2";
            zhuDianList[3].transform.FindChild("Tabel").GetChild(x).GetComponent<BoxCollider>().enabled = true;
            // Tab 1, the second-highest level, gets the selection frame.
            if (x == 1)
            {
                zhuDianList[3].transform.FindChild("Tabel").GetChild(x).FindChild("Frame").gameObject.SetActive(true);
            }
        }

        // The first page shown is always level 10, whatever the player's title.
        _index = 10;
        ShowWJ(_list, _index);

    }

    /// <summary>
    /// Counts one more office holder at the given level and mirrors the counter into numDic. Only
    /// levels 1 to 10 are counted; any other level falls through and is later shown as "0".
    /// </summary>
    private void getZhiWeiNumber(int _playerlevel)
    {
        switch (_playerlevel)
        {

            case 10:
                number10++;

                numDic[10] = number10;
                break;
            case 9:
                number9++;

                numDic[9] = number9;

                break;
            case 8:
                number8++;

                numDic[8] = number8;

                break;

            case 7:
                number7++;

                numDic[7] = number7;

                break;
            case 6:
                number6++;

                numDic[6] = number6;

                break;
            case 5:
                number5++;

                numDic[5] = number5;

                break;
            case 4:
                number4++;

                numDic[4] = number4;

                break;
            case 3:
                number3++;

                numDic[3] = number3;

                break;
            case 2:
                number2++;

                numDic[2] = number2;

                break;
            case 1:
                number1++;

                numDic[1] = number1;

                break;
        }
    }
    /// <summary>
    /// Writes the holder count for level _id into tab row i, or "0" if no holder of that level was
    /// counted.
    /// </summary>
    private void refreshZhiWeiTable(int i, int _id)
    {
        if (numDic.ContainsKey(_id))
        {
            zhuDianList[3].transform.FindChild("Tabel").GetChild(i).FindChild("num").GetComponent<UILabel>().text = numDic[_id].ToString();

        }
        else
        {
            zhuDianList[3].transform.FindChild("Tabel").GetChild(i).FindChild("num").GetComponent<UILabel>().text = "0";
        }
    }
    /// <summary>
    /// Recounts holders from each arm's own Office rather than from _list, so the tabs show
    /// server-side assignments, then rewrites every tab row. It must reset first because
    /// getZhiWeiNumber only increments.
    /// </summary>
    private void calGanZhiChengYanNumber()
    {
        ResetNumber();
        foreach (ArmObject ArmObj in allArmList)
        {
            if (ArmObj.Office != null)
            {
                getZhiWeiNumber(ArmObj.Office.playerlevel);
            }
        }
        for (int x = 0; x < AllplayerLevels.Count; x++)
        {
            refreshZhiWeiTable(x, AllplayerLevels[x].id);
        }
    }
    private void ResetNumber()
    {
        numDic = new Dictionary<int, int>();
        number9 = 0;
        number8 = 0;
        number7 = 0;
        number6 = 0;
        number5 = 0;
        number4 = 0;
        number3 = 0;
        number2 = 0;
        number10 = 0;
        number1 = 0;
    }
    /// <summary>
    /// Hides the selection frame on every tab so that only the clicked one is highlighted.
    /// </summary>
    private void resetBar()
    {

        for (int x = 0; x < zhuDianList[3].transform.FindChild("Tabel").childCount; x++)
        {
            zhuDianList[3].transform.FindChild("Tabel").GetChild(x).FindChild("Frame").gameObject.SetActive(false);
        }
    }
    void onAllotOfficialAck(ReviceEvent evt)
    {
        gameproto.AllotOfficialAck msg = evt.GetMsg<gameproto.AllotOfficialAck>();
        // On a successful save, the current list becomes the new snapshot and pending edits are
        // cleared; on failure _list0 keeps the old assignments for the next diff.
        if (ErrorCode(msg.error_no))
        {
            _list0 = new List<ZhuDianObj>(_list);
            isModify = false;
            Warn("保存成功");
        }
        // The loading indicator is closed and isSave cleared whatever the result, so the user can
        // quit or save again.
        AppContext.me.CloseXiaoJuHua();
        isSave = false;
        calGanZhiChengYanNumber();
    }
    /// <summary>
    /// Builds one request holding only the differences between the snapshot _list0 and the working
    /// list _list. A pair is the same on both sides only when both arm id and office id match.
    /// </summary>
    void SaveUpdateInfo()
    {

        gameproto.AllotOfficialReq req = new gameproto.AllotOfficialReq();
        List<ZhuDianObj> zhuDianCopy = new List<ZhuDianObj>(_list);
        List<gameproto.AllotOfficial> ofiLst = new List<gameproto.AllotOfficial>();
        // A saved pair with no match in the current list becomes an entry with arm_id 0, which
        // vacates that office. A matched pair is taken out of the copy so it is not sent again.
        for (int i = 0; i < _list0.Count; i++)
        {
            ZhuDianObj backUp = _list0[i];
            bool needToRemove = true;
            ZhuDianObj needToRemoveZDObj = null;
            foreach (ZhuDianObj tmp in zhuDianCopy)
            {
                if (tmp.arm.id == backUp.arm.id && tmp.office.offical_id == backUp.office.offical_id)
                {
                    needToRemove = false;
                    needToRemoveZDObj = tmp;
                    break;
                }
            }
            zhuDianCopy.Remove(needToRemoveZDObj);
            if (needToRemove)
            {
                gameproto.AllotOfficial tmpAO = new gameproto.AllotOfficial();
                tmpAO.arm_id = 0;
                tmpAO.official_id = (uint)backUp.office.offical_id;
                req.official.Add(tmpAO);
            }
        }
        // What is left in the copy is new or changed pairs, each sent with its arm. For example,
        // moving arm A from office 101 to 102 sends (0, 101) and then (A, 102).
        foreach (ZhuDianObj armObj in zhuDianCopy)
        {
            if (armObj.office == null) continue;
            gameproto.AllotOfficial ao = new gameproto.AllotOfficial();
            ao.arm_id = armObj.arm.id;
            ao.official_id = (uint)armObj.office.offical_id;
            req.official.Add(ao);
        }
        Send(ProtocType.AllotOfficialReq, req);
        isSave = true;
        AppContext.me.ShowXiaoJuHua("提交封官请求");
    }


    /// <summary>
    /// Auto-assignment: fills offices the title allows (playerlevel &gt;= title_id) that nothing in
    /// _list holds, using arms that are neither in _list nor holding an office. Each such arm takes
    /// the lowest-id free office whose exploit requirement it meets.
    /// </summary>
    private void SetWuJian()
    {
        isModify = true;
        Debug.Log("自动分配武将");
        List<tableconfig.SOfficialRecord> offLst = new List<tableconfig.SOfficialRecord>();
        {
            foreach (tableconfig.SOfficialRecord off in ConfigController.me.LoadConfig<OfficeConfig>().OfficeDict.Values)
            {
                if (off.playerlevel >= PlayerSE.me.title_id)
                {
                    offLst.Add(off);
                }
            }
        }
        List<ArmObject> armList = new List<ArmObject>();
        IEnumerable<ArmObject> _ArmList = ArmSE.me.ShowList(ArmViewMode.All);
        foreach (ArmObject arm in _ArmList)
        {
            armList.Add(arm);
        }
        // Removes offices and arms already used in _list from the candidates, so existing
        // assignments stay and no office or arm is given twice.
        for (int i = 0; i < _list.Count; i++)
        {

            ZhuDianObj zddto = _list[i];
            int index = -1;
            for (int j = 0; j < offLst.Count; j++)
            {
                tableconfig.SOfficialRecord temp = offLst[j];
                if (zddto.office.offical_id == temp.offical_id)
                {
                    index = j;
                    break;
                }
            }
            if (index != -1)
                offLst.RemoveAt(index);
            index = -1;
            for (int j = 0; j < armList.Count; j++)
            {
                ArmObject arm = armList[j];
                if (arm.id == zddto.arm.id)
                {
                    index = j;
                    break;
                }
            }
            if (index != -1)
                armList.RemoveAt(index);
        }
        offLst.Sort((a, b) => { return a.offical_id - b.offical_id; });
        for (int i = 0; i < offLst.Count; i++)
        {
            Debug.Log(offLst[i].offical_name);
        }
        for (int i = 0; i < armList.Count; i++)
        {
            ArmObject arm = armList[i];
            int index = -1;
            for (int j = 0; j < offLst.Count; j++)
            {
                // Greedy match in ascending office id. For example, with offices 101 (exploit 500)
                // and 102 (exploit 100), an arm with exploit 200 skips 101 and takes 102, which is
                // then removed from the free list.
                if (arm.Office == null && arm.Record.exploit >= offLst[j].exploit)
                {
                    ZhuDianObj tmp = new ZhuDianObj();
                    tmp.arm = arm;
                    tmp.office = offLst[j];
                    index = j;

                    Debug.Log(tmp.arm.Card.name + "`````````````````````" + tmp.office.offical_name);

                    _list.Add(tmp);
                    break;
                }
            }
            if (index != -1)
                offLst.RemoveAt(index);
        }
        if (_list.Count == 0)
            Debug.Log("靠，没有一个能当官的");
        Debug.Log("=========================" + _index);
        ShowWJ(_list, _index);
    }

    /// <summary>
    /// Reads a public property by name, ignoring case, through reflection. It returns null for a
    /// null object, and First throws InvalidOperationException if no property matches.
    /// </summary>
    public static object GetPropertyValue(object info, string field)
    {
        if (info == null) return null;
        Type t = info.GetType();
        IEnumerable<System.Reflection.PropertyInfo> property = from pi in t.GetProperties() where pi.Name.ToLower() == field.ToLower() select pi;
        return property.First().GetValue(info, null);
    }
    /// <summary>
    /// Dismisses an arm locally: removes its first entry from _list and clears the slot's arm. The
    /// server learns of it only when SaveUpdateInfo sends the vacancy.
    /// </summary>
    void FireWuJian(ArmObject item, GuanZhiObj obj)
    {
        isModify = true;
        ZhuDianObj zddto = null;
        int ind = -1;
        for (int i = 0; i < _list.Count; i++)
        {
            zddto = _list[i];
            if (zddto.arm.id == item.id)
            {
                ind = i;
                break;
            }
        }
        if (ind != -1)
            _list.RemoveAt(ind);
        obj.arm = null;

        ShowWJ(_list, _index);
    }
    /// <summary>
    /// Per-level holder counters used by getZhiWeiNumber; ResetNumber zeroes them before each
    /// recount.
    /// </summary>
    int number10;
    int number9;
    int number8;
    int number7;
    int number6;
    int number5;
    int number4;
    int number3;
    int number2;
    int number1;

    /// <summary>
    /// All of the player's arms, captured in Init and used by calGanZhiChengYanNumber for recounts.
    /// </summary>
    List<ArmObject> allArmList;
    /// <summary>
    /// Redraws the office slots for one player level. Slot i shows the i-th office of that level in
    /// ascending id order, and any assignment in _listBak for one of these offices puts its arm's
    /// portrait on the slot.
    /// </summary>
    void ShowWJ(List<ZhuDianObj> _listBak, int level)
    {
        // Clears the arm on every slot first, so an arm from a previous page does not stay on a
        // slot that is empty here.
        for (int i = 0; i < zhuDianList[2].transform.FindChild("Tabel").childCount; i++)
        {
            if (zhuDianList[2].transform.FindChild("Tabel").GetChild(i).GetComponent<GuanZhiObj>())
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).GetComponent<GuanZhiObj>().arm = null;
        }

        List<tableconfig.SOfficialRecord> offLst = new List<tableconfig.SOfficialRecord>();

        foreach (tableconfig.SOfficialRecord off in ConfigController.me.LoadConfig<OfficeConfig>().OfficeDict.Values)
        {

            if (off.playerlevel == level)
            {

                offLst.Add(off);
            }
        }
        offLst.Sort((a, b) => { return (int)(a.offical_id - b.offical_id); });
        for (int i = 0; i < offLst.Count; i++)
        {
            if (offLst[i] != null)
            {

                if (!zhuDianList[2].transform.FindChild("Tabel").GetChild(i).GetComponent<ExploitSave>())
                {
                    zhuDianList[2].transform.FindChild("Tabel").GetChild(i).gameObject.AddComponent<ExploitSave>();
                }
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).GetComponent<ExploitSave>().exploitInt= offLst[i].exploit;
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).GetComponent<ExploitSave>().office = offLst[i];
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).GetComponent<ExploitSave>().officeID = offLst[i].offical_id;
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("WaitPic").gameObject.SetActive(false);
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("ZhiLabel").GetComponent<UILabel>().text = offLst[i].offical_name;
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("3000").GetComponent<UILabel>().text = offLst[i].exploit.ToString();
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("3000").GetComponent<UILabel>().alpha = 255;
                string strWu = offLst[i].wu > 0 ? offLst[i].wu.ToString() : string.Empty;
                string strZhi = offLst[i].zhi > 0 ? offLst[i].zhi.ToString() : string.Empty;
                string strMin = offLst[i].min_jie > 0 ? offLst[i].min_jie.ToString() : string.Empty;
                string strFang = offLst[i].fang > 0 ? offLst[i].fang.ToString() : string.Empty;
                string strRen = offLst[i].ren > 0 ? offLst[i].ren.ToString() : string.Empty;
                string strJiMouShangHai = offLst[i].inc_jimoushanghai > 0 ? "伤害计谋基础值:+" + offLst[i].inc_jimoushanghai : string.Empty;
                string strHuiFu = offLst[i].inc_basc_recover > 0 ? "回复技能基础值:+" + offLst[i].inc_basc_recover : string.Empty;
                string strShouShangHai = offLst[i].inc_hurt_per > 0 ? "受到所有伤害:+" + offLst[i].inc_hurt_per : string.Empty;


                string num = string.Empty;
                string showtype = string.Empty;
                // Builds the attribute text by appending a label for each positive stat in the
                // order 武, 防, 敏, 智, 仁, while num keeps only the last positive value. For example,
                // wu 5 and zhi 3 give "武智+3".
                if (!string.IsNullOrEmpty(strWu))
                {
                    num = strWu;
                    showtype += "武";
                }
                if (!string.IsNullOrEmpty(strFang))
                {

                    num = strFang;
                    showtype += "防";
                }

                if (!string.IsNullOrEmpty(strMin))
                {
                    num = strMin;
                    showtype += "敏";
                }
                if (!string.IsNullOrEmpty(strZhi))
                {
                    num = strZhi;
                    showtype += "智";
                }
                if (!string.IsNullOrEmpty(strRen))
                {
                    num = strRen;
                    showtype += "仁";
                }
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("ShuXing").GetComponent<UILabel>().text = showtype + "+" + num;
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("ShuXing").GetComponent<UILabel>().alpha = 255;
                // Starts each slot empty: the dismiss button is invisible with its collider off,
                // and the requirement and attributes are visible. Occupied slots are switched
                // below.
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("Fire").FindChild("Background").GetComponent<UISprite>().alpha = 0;
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("Fire").GetComponent<BoxCollider>().enabled = false;
                zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("Fire").FindChild("Label").GetComponent<UILabel>().alpha = 0;
                GuanZhiObj guanObj = zhuDianList[2].transform.FindChild("Tabel").GetChild(i).gameObject.GetComponent<GuanZhiObj>();
                if (guanObj == null)
                {
                    guanObj = zhuDianList[2].transform.FindChild("Tabel").GetChild(i).gameObject.AddComponent<GuanZhiObj>();
                }
            }
        }
        ArmObject armTep = null;


        foreach (ZhuDianObj item in _listBak)
        {


            armTep = item.arm;
            for (int i = 0; i < offLst.Count; i++)
            {
                // Only assignments whose office is on this page are drawn; the rest of _listBak
                // still counts in the header total.
                if (item.office.offical_id == offLst[i].offical_id)
                {
                    Debug.Log("有武将能当官哦" + item.office.offical_name);
                    int goodsId = item.arm.Card.id;
                    GameObject wait = zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("WaitPic").gameObject;
                    wait.SetActive(true);
                    WaitLoadHelper waitHelper = wait.GetComponent<WaitLoadHelper>();
                    waitHelper.Respath = "mobile/arm/head/";
                    waitHelper.Postion = new Vector3(0f, -10f, -1f);
                    waitHelper.Scale = new Vector3(64.8f, 64.8f, 0);
                    // The portrait file name is the ID string of the arm's card plus ".jpg",
                    // loaded from the head resource path.
                    waitHelper.url = IDSE.me.GetIDString(goodsId) + ".jpg";
                    waitHelper.Load();
                    zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("3000").GetComponent<UILabel>().alpha = 0;
                    zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("Fire").FindChild("Background").GetComponent<UISprite>().alpha = 255;
                    zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("Fire").GetComponent<BoxCollider>().enabled = true;
                    zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("Fire").FindChild("Label").GetComponent<UILabel>().alpha = 255;
                    zhuDianList[2].transform.FindChild("Tabel").GetChild(i).gameObject.GetComponent<GuanZhiObj>().arm = item.arm;
                    zhuDianList[2].transform.FindChild("Tabel").GetChild(i).FindChild("ShuXing").GetComponent<UILabel>().alpha = 0;
                }

            }
        }
        zhuDianList[0].transform.FindChild("da").GetComponent<UILabel>().text = PlayerSE.me.PlayerLevel.name;
        // Header shows total assignments across all levels over a cap of (11 - PlayerLevel.id) *
        // 8. For example, level id 8 with 5 holders gives "5/24".
        zhuDianList[0].transform.FindChild("20").GetComponent<UILabel>().text =
                            _listBak.Count.ToString() + "/" +
                            ((11 - PlayerSE.me.PlayerLevel.id) * 8);


    }



    public override void InitData(Dictionary<string, object> objects)
    {
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        Debug.Log(evt.Targert.name);
        int tmpIndex = -1;
        // Dispatch is by the clicked object's name. The fixed buttons are handled here, and
        // name-prefix checks below handle tabs, slots and dismiss buttons.
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Leaving asks for confirmation only if something was edited since the last save
                // and no save is waiting for its answer.
                if (isModify && !isSave)
                {
                    YesOrNo("保存", "官职有变化，是否保存", onYes, null, onNo);
                }
                else
                {
                    Close();
                }
                break;
            case "AutoBg":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                SetWuJian();

                break;
            case "SaveBg":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                SaveUpdateInfo();
                break;
            case "BtnHelp":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PushObj(gameObject);
                UIShow(UI.HelpUI).Params("winname", "GuanZhiUI").MiniLoader().SetParent(UILayer.top).dEvent();
                break;
            // Locked tabs keep the ZhuBarBg sprite that Init did not replace, so clicking one only
            // gives a warning.
            case "Background":


                if (evt.Targert.GetComponent<UISprite>().spriteName == "ZhuBarBg")
                {
                    Warn("声望不够");
                }
                break;
        }
        // A tab's IndexinPage is the level id stored when its PageItem was created; values below 1
        // leave the page unchanged.
        if (evt.Targert.name.StartsWith("Zhi"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);

            PageItem page = evt.Targert.GetComponent<PageItem>();
            tmpIndex = page.IndexinPage;
        }
        if (tmpIndex >= 1)
        {
            _index = tmpIndex;
            ShowWJ(_list, _index);
        }

        if (evt.Targert.name == "Fire")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            GuanZhiObj guangZhiObj = evt.Targert.transform.parent.GetComponent<GuanZhiObj>();
            FireWuJian(guangZhiObj.arm, guangZhiObj);
        }

        if (evt.Targert.name.StartsWith("Zhi"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            resetBar();
            evt.Targert.transform.FindChild("Frame").gameObject.SetActive(true);
        }



        // Slot click. An occupied slot opens its detail view, and an empty slot remembers its
        // exploit requirement and object before opening a one-arm selector that calls back
        // SelectArmsResult.
        if (evt.Targert.name.StartsWith("W"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            GuanZhiObj guObj = evt.Targert.GetComponent<GuanZhiObj>();
            ExploitSave save = evt.Targert.GetComponent<ExploitSave>();
            if (guObj != null && guObj.arm != null)
            {
                UIShow(UI.ZhuDianShuXingUI).MiniLoader().Params("GuanZhiObj", guObj).Params("save", save).SetParent(UILayer.top).dEvent();
            }
            if (save != null && guObj.arm == null)
            {
                curGongXun = save.exploitInt;
                drop = evt.Targert.gameObject;

                SelectWuJiang(SelectArmsResult, 1, WuJiangUIMode.DangGuan, null, null, new List<ulong>(), new BianDuiObj(), build);
            }
        }
    }
    /// <summary>
    /// 选择武将后的回调
    /// </summary>
    /// <param name="Data"></param>

    void SelectArmsResult(List<object> Data)
    {
        // Works on a de-duplicated copy of _list, so the list can be rebuilt from it after the
        // edit.
        List<ZhuDianObj> _listBak = new List<ZhuDianObj>();
        for (int i = 0; i < _list.Count; i++)
        {
            if (!_listBak.Contains(_list[i]))
            {
                _listBak.Add(_list[i]);
            }
        }
        foreach (var item in Data)
        {
            if (item is ArmObject)
            {
                ArmObject armItem = (ArmObject)item;
                Debug.Log("选择了武将:" + armItem.Card.name + "(" + armItem.id + ")");
                // The chosen arm must meet the exploit requirement of the slot recorded in
                // UI_OnClick (curGongXun).
                if (armItem.Record.exploit >= curGongXun)
                {
                    // Any existing assignment of this arm is dropped, so an arm holds at most one
                    // office in the working list.
                    foreach (ZhuDianObj zddbList in _list)
                    {
                        if (zddbList.arm.id == armItem.id)
                        {
                            _listBak.Remove(zddbList);
                        }
                    }
                    ZhuDianObj zddto = new ZhuDianObj();
                    zddto.arm = armItem;
                    // The new office comes from the ExploitSave on the slot that was clicked,
                    // which ShowWJ filled for this page.
                    zddto.office = drop.GetComponent<ExploitSave>().office;
                    _listBak.Add(zddto);
                    _list.Clear();

                    foreach (ZhuDianObj obj in _listBak)
                    {
                        _list.Add(obj);
                    }
                    isModify = true;
                    ShowWJ(_list, _index);
                }
                else
                {
                    Error("武将功勋不足，武将可通过战斗获得功勋");
                }
            }
            if (item is CardItemObj)
            {
                CardItemObj armItem = (CardItemObj)item;
                Debug.Log("选择了卡:" + armItem.Record.name);
            }
        }
        // Keeps a copy of the selector's result list.
        _data = new List<object>(Data);
    }
    /// <summary>
    /// Confirming the quit prompt saves; the view stays open until the user quits again.
    /// </summary>
    private void onYes(List<object> par)
    {
        SaveUpdateInfo();
    }
    private void onNo(List<object> par)
    {
        Close();
    }
}

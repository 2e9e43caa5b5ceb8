/*
 * Shows three ranking boards in one table and switches between them with tab buttons. onRegister
 * finds the child objects, sets up a TabHelper over the three buttons, registers one ack handler
 * per board, and fills the player's own summary labels from cached ShiLianSE data. A tab change
 * restyles the buttons, destroys the current rows and sends the matching request. The ack handler
 * for that board then renames the header, appends one pooled row per record and repositions the
 * grid. Clicking a row moves the highlight to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protoc;
using protoc.gameproto;
using pEntitys.Config;
using NbLab.U3D.Event;
 
public class ShiLianPaiHangUI : BaseView
{
    GameObject Buttons;
    GameObject Table;
    GameObject labels;
    int tabIndex=0;
    /// <summary>
    /// Ordered to match TabHelper's TabIndex: 0 is BtZongPaiHang, 1 is BtLiangSheng and 2 is
    /// BtZhongJie. onTabChanged relies on this order to pick which request to send.
    /// </summary>
    GameObject[] tabObjects;
    string tabType = "tiaoZhan";
    TabHelper menuHelper;
    string yellowName;
    string huiName;
    public override void onRegister()
    {   

        transform.localPosition = new Vector3(0,0,-50);
        //gameobject

        Table = transform.FindChild("Panel").FindChild("Table").gameObject;

        labels = transform.FindChild("Labels").gameObject;

        Buttons = transform.FindChild("Buttons").gameObject;

        tabObjects = new GameObject[3];
        tabObjects[0] = Buttons.transform.FindChild("BtZongPaiHang").gameObject;
        tabObjects[1] = Buttons.transform.FindChild("BtLiangSheng").gameObject;
        tabObjects[2] = Buttons.transform.FindChild("BtZhongJie").gameObject;

        menuHelper = CreateHelper<TabHelper>(gameObject);
        // The TabChanged listener is attached before SelectIndex is assigned, so a change event
        // raised by that assignment would already reach onTabChanged.
        menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        menuHelper.Enabled = true;

        menuHelper.objects = tabObjects;
        menuHelper.SelectIndex = 0;
        //recive

        reciveListener(ProtocType.GetShiLianRankAck, onGetShiLianRankAck);
        reciveListener(ProtocType.GetLianShengRankAck, onGetLianShengRankAck);
        reciveListener(ProtocType.GetZhongJieRankAck, onGetZhongJieRankAck);

        // The summary labels are filled once, at registration, from cached data; the rank acks
        // never refresh them.
        updatMyUI();
       
    }

    //////////////////////////////
    void updatMyUI()
    {
        UpdateMyExerciseScoreNtf _exerciseScore = ShiLianSE.me.ExerciseScore;
        // Either source may be missing. The award data is read only when shiLianAwardTimeData
        // exists, and each label group below is skipped when its source is null, so those labels
        // keep their prefab text.
        UpdateGetExerciseAwardNtf _getExerciseAward = ShiLianSE.me.shiLianAwardTimeData != null ? (UpdateGetExerciseAwardNtf)ShiLianSE.me.shiLianAwardTimeData.Data : null;


        if (_exerciseScore != null)
        {
            uint curlianshengCount = _exerciseScore.cur_lian_sheng_cout;
            uint maxlianshengCount = _exerciseScore.lian_sheng_count;
            uint curzhongjie = _exerciseScore.zhong_jie;
            // Shown as current/max, so cur_lian_sheng_cout 3 and lian_sheng_count 7 give "3/7".
            labels.transform.FindChild("Nb2").GetComponent<UILabel>().text = curlianshengCount + "/" + maxlianshengCount;
            labels.transform.FindChild("Nb3").GetComponent<UILabel>().text = curzhongjie + "";
        }

        if (_getExerciseAward != null)
        {
            // A rank_idx of 0 means the player has no rank, so a fixed text is shown instead of a
            // number.
            labels.transform.FindChild("Nb1").GetComponent<UILabel>().text = _getExerciseAward.rank_idx == 0 ? "未上榜" : _getExerciseAward.rank_idx.ToString();
        }
    }

    ////////////////////////////////////////////////////
    private void sendGetShiLianRankReq()
    {
        GetShiLianRankReq req = new GetShiLianRankReq();
        Send(ProtocType.GetShiLianRankReq, req);
        // The indicator opened here stays up until CloseXiaoJuHua runs at the top of
        // onGetShiLianRankAck.
        AppContext.me.ShowXiaoJuHua("加载试练榜,请稍等...");
    }

    private void onGetShiLianRankAck(ReviceEvent evt)
    {
        AppContext.me.CloseXiaoJuHua();
        GetShiLianRankAck ack = evt.GetMsg<GetShiLianRankAck>();

        List<ShiLianRankRecord> records = ack.r;

        // Each board's handler rewrites header label T6 to name what that board puts in the T4
        // column.
        transform.FindChild("Sprites").FindChild("T6").GetComponent<UILabel>().text = "爵 位";
        int count = records.Count;

        ////////////////////

        for (int i = 0; i < count; i++)
        {
            uint exp = records[i].exp;
            ulong playerid = records[i].playerid;
            string name = records[i].playername;
            int titleid = records[i].titleid;

            GameObject one = ObjPool.TransformOne(Table.transform, UI.ShiLianItemNew);
            // Rows are striped by position: an even i hides the Divide sprite, and an odd i shows
            // it at 0.4 alpha.
            if (i % 2 == 0)
            {
                one.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 0f;
            }
            else
            {
                one.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 0.4f;
            }

            // The shown rank is the 1-based position in the ack list, not a field of the record,
            // so the server's order decides it; the third record shows 3.
            one.transform.FindChild("T2").GetComponent<UILabel>().text = (i+1).ToString();
            one.transform.FindChild("T3").GetComponent<UILabel>().text = name;
            // titleid is used directly as a key into PlayerLevelRecords, so every titleid sent by
            // the server must have an entry there.
            one.transform.FindChild("T4").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[titleid].name;
            one.transform.FindChild("T5").GetComponent<UILabel>().text = exp.ToString();

            // The player id is stored on the row, so a click on the row can be tied back to that
            // player.
            one.AddComponent<ShiLianObj>().playerID = playerid;
          

            // The first row starts highlighted; UI_OnClick later moves the highlight to whichever
            // row is clicked.
            if (i == 0)
            {
                one.transform.FindChild("hight").gameObject.SetActive(true);
            }
        }

        // Lays out the rows appended above. The previous rows were destroyed a frame or more
        // earlier, when the tab changed.
        Table.GetComponent<UIGrid>().Reposition();
    }


    ////////////////////////////////////////////////////
    private void sendGetLianShengRankReq()
    {
        GetLianShengRankReq req = new GetLianShengRankReq();
        Send(ProtocType.GetLianShengRankReq, req);
        AppContext.me.ShowXiaoJuHua("加载连胜榜,请稍等...");
    }

    private void onGetLianShengRankAck(ReviceEvent evt)
    {
        AppContext.me.CloseXiaoJuHua();
        GetLianShengRankAck ack = evt.GetMsg<GetLianShengRankAck>();

        List<LianShengRecord> records = ack.r;

        // The row layout is the same as the trial board's. Here T4 holds the streak with a suffix,
        // so liansheng 5 is shown as "5胜".
        transform.FindChild("Sprites").FindChild("T6").GetComponent<UILabel>().text = "连 胜";
        int count = records.Count;

        ////////////////////

        for (int i = 0; i < count; i++)
        {
            uint exp = records[i].exp;
            int lianshengcount = records[i].liansheng;
            ulong playerid = records[i].playerid;
            string name = records[i].playername;

            GameObject one = ObjPool.TransformOne(Table.transform, UI.ShiLianItemNew);
            if (i % 2 == 0)
            {
                one.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 0f;
            }
            else
            {
                one.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 0.4f;
            }

            one.transform.FindChild("T2").GetComponent<UILabel>().text = (i + 1).ToString();
            one.transform.FindChild("T3").GetComponent<UILabel>().text = name;
            // liansheng is an int taken as-is from the record; no config lookup is involved,
            // unlike the trial board's title.
            one.transform.FindChild("T4").GetComponent<UILabel>().text = lianshengcount + "胜";
            one.transform.FindChild("T5").GetComponent<UILabel>().text = exp.ToString();

            one.AddComponent<ShiLianObj>().playerID = playerid;


            if (i == 0)
            {
                one.transform.FindChild("hight").gameObject.SetActive(true);
            }
        }

        Table.GetComponent<UIGrid>().Reposition();
    }


    ////////////////////////////////////////////////////
    private void sendGetZhongJieRankReq()
    {
        GetZhongJieRankReq req = new GetZhongJieRankReq();
        Send(ProtocType.GetZhongJieRankReq, req);
        AppContext.me.ShowXiaoJuHua("加载终结榜,请稍等...");
    }

    private void onGetZhongJieRankAck(ReviceEvent evt)
    {
        AppContext.me.CloseXiaoJuHua();
        GetZhongJieRankAck ack = evt.GetMsg<GetZhongJieRankAck>();

        
        List<ZhongJieRank> records = ack.r;

        // T4 on this board shows the zhongjie count, with the same suffix used by the streak
        // board.
        transform.FindChild("Sprites").FindChild("T6").GetComponent<UILabel>().text = "终 结";
        
        int count = records.Count;

        ////////////

        for (int i = 0; i < count; i++)
        {
            uint exp = records[i].exp;
            string name = records[i].playername;
            int zhongjie = records[i].zhongjie;
            ulong playerid = records[i].playerid;

            GameObject one = ObjPool.TransformOne(Table.transform, UI.ShiLianItemNew);
            if (i % 2 == 0)
            {
                one.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 0f;
            }
            else
            {
                one.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 0.4f;
            }

            one.transform.FindChild("T2").GetComponent<UILabel>().text = (i + 1).ToString();
            one.transform.FindChild("T3").GetComponent<UILabel>().text = name;
            one.transform.FindChild("T4").GetComponent<UILabel>().text = zhongjie + "胜";
            one.transform.FindChild("T5").GetComponent<UILabel>().text = exp.ToString();

            one.AddComponent<ShiLianObj>().playerID = playerid;

            if (i == 0)
            {
                one.transform.FindChild("hight").gameObject.SetActive(true);
            }
        }

        Table.GetComponent<UIGrid>().Reposition();
    }


    ////////////////////////////////////////////////////
    void onTabChanged(CEvent evt)
    {
        // All three buttons are restyled. Only the button at tabIndex gets the selected look and
        // loses its collider.
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;

        for (int i = 0; i < tabObjects.Length; i++)
        {
            tabChangeState(tabObjects[i], i == tabIndex);
        }

        // Each known index sets tabType, destroys the current rows, then requests its board. An
        // index outside 0–2 only restyles the buttons and leaves the table as it was.
        if (tabIndex == 0)
        {
            tabType = "tiaoZhan";
            ClearTableData();
            sendGetShiLianRankReq();
        }
        else if (tabIndex == 1)
        {
            tabType = "paiMing";
            ClearTableData();
            sendGetLianShengRankReq();
        }
        else if (tabIndex == 2)
        {
            tabType = "lianShen";
            ClearTableData();
            sendGetZhongJieRankReq();
        }
    }

    //设置标签按钮状态
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            // Disabling the selected tab's collider keeps it from being clicked again until
            // another tab is chosen.
            obj.GetComponent<BoxCollider>().enabled = false;

            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_light";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;

            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
        }
    }

    //////////////////////////////////////////////////////
    void ResertBar()
    {
        // Turns off the hight child on every row. Every child of Table must have a hight child, as
        // rows built from ShiLianItemNew do.
        int count = Table.transform.childCount;
        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                Transform trans = Table.transform.GetChild(i);
                trans.FindChild("hight").gameObject.SetActive(false);
            }
        }


    }
    //////////////////////////////////////////////////////
    void ClearTableData()
    {
        if (Table.transform.childCount > 0)
        {
            foreach (Transform t in Table.transform)
            {
                // Unity defers Destroy to the end of the frame, so the rows stay children of Table
                // until then and the enumeration is not disturbed.
                Destroy(t.gameObject);
            }
        }

    }

    ////////////////////////////////////////////////////////
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
        }

        // Row clicks are recognised by name prefix. All highlights are cleared first, so exactly
        // one row ends up highlighted.
        if (evt.Targert.name.StartsWith("ShiLianItem"))
        {
            ShiLianObj clicktarget = evt.Targert.GetComponent<ShiLianObj>();
            ResertBar();
            evt.Targert.transform.FindChild("hight").gameObject.SetActive(true);
        }
    }



}

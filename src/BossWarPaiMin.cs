/*
 * Shows a boss-battle damage ranking. onRegister caches the labels and tab buttons, picks a
 * starting tab from the player's title_id, subscribes to the ranking reply and requests the list
 * for the current tab. Each reply fills the Grid under Panel1 with one pooled row per player. When
 * the local player's name appears, it also fills the my-rank and my-damage labels and stores that
 * damage in myScore. Tabs 0–3 re-request the list with the tab index as id, tab 4 clears the grid
 * and shows Panel5 with the stored score, and clicking a row moves the highlight to it.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc.gameproto;
using protoc;

public class BossWarPaiMin : BaseView
{
    /// <summary>
    /// Rebuilds the ranking rows from a reply. The list's first entry is removed before ranking, so
    /// the entry left at index i is shown as rank i + 1; for example, a list of four players yields
    /// three rows ranked 1 to 3. This changes the caller's list in place.
    /// </summary>
    void showPlayerList(List<BossBattlePlayerPaiMing> _players)
    {
                Transform t = panelGroups[0].FindChild("Grid");
                // Unity's Destroy removes objects at the end of the frame, so childCount and
                // GetChild(i) stay stable while this loop runs.
                for (int i = 0; i < t.childCount; i++)
                {
                    Destroy(t.GetChild(i).gameObject);
                }
                // Reset to 0 so both labels stay 0 when the local player is not in the new list.
                myPaiMin.text = "0";
                myDamage.text = "0";
                if (_players.Count > 0)
                {
                    _players.RemoveAt(0);
                    if (_players.Count > 0)
                    {
                        for (int i = 0; i < _players.Count; i++)
                        {
                            // Each row is taken from the object pool and parented under the Grid.
                            Transform item = ObjPool.TransformOne(panelGroups[0].FindChild("Grid"), UI.BSBossPanItem).transform;
                            UILabel minci = item.FindChild("MinCi").GetComponent<UILabel>();
                            UILabel player = item.FindChild("player").GetComponent<UILabel>();
                            UILabel prestige = item.FindChild("Damage").GetComponent<UILabel>();
                            minci.text = (i + 1).ToString();
                            player.text = _players[i].playername;
                            prestige.text = _players[i].shangHaiZhi.ToString();
                            // Rows alternate: even indices get a background alpha of 0.4, odd
                            // indices a fully transparent background.
                            if (i % 2 == 0)
                            {
                                item.FindChild("bg").GetComponent<UISprite>().alpha = 0.4f;
                            }
                            else
                            {
                                item.FindChild("bg").GetComponent<UISprite>().alpha = 0f;
                            }
                            // The local player is matched by name; that row is highlighted and its
                            // damage is kept in myScore for the damage tab.
                            if (_players[i].playername == PlayerSE.me.playername)
                            {
                                item.FindChild("hight").gameObject.SetActive(true);
                                myPaiMin.text = (i + 1).ToString();
                                myDamage.text = _players[i].shangHaiZhi.ToString();
                                myScore= _players[i].shangHaiZhi;
                            }
                        }
                    }
                }
    }

    /// <summary>
    /// Turns off the highlight on every grid row, so that after a click only the clicked row stays
    /// lit.
    /// </summary>
    void YinCangHight()
    { 
        Transform t = panelGroups[0].FindChild("Grid");
        if (t.childCount > 0)
        {
            for (int i = 0; i < t.childCount; i++)
            {
                t.GetChild(i).FindChild("hight").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Looks up every UI reference that the other methods use, so those methods assume this has
    /// already run.
    /// </summary>
    override public void onRegister()
    {
        base.onRegister();
        PM = transform.FindChild("MyInfo").FindChild("PM");
        DA = transform.FindChild("MyInfo").FindChild("DA");
        myPaiMin = PM.FindChild("PaiMin").GetComponent<UILabel>();
        myDamage = DA.FindChild("Damage").GetComponent<UILabel>();
        CommonObj = transform.FindChild("Common").gameObject;
        PanelGroup = transform.FindChild("PanelGroup");
        panelGroups = new Transform[1];
        panelGroups[0] = PanelGroup.FindChild("Panel1");
        pane5 = PanelGroup.FindChild("Panel5").gameObject;
        // Five tab buttons; the helper reports the index in this array as TabIndex, and indices
        // 0–3 are sent as the request id.
        tabGroup = new GameObject[5];
        tabGroup[0] = transform.FindChild("BtnGroup").FindChild("btnZhengLu").gameObject;
        tabGroup[1] = transform.FindChild("BtnGroup").FindChild("btnZhenJun").gameObject;
        tabGroup[2] = transform.FindChild("BtnGroup").FindChild("btnPinKou").gameObject;
        tabGroup[3] = transform.FindChild("BtnGroup").FindChild("btnYingBing").gameObject;
        tabGroup[4] = transform.FindChild("BtnGroup").FindChild("btnDamage").gameObject;
        menuHelper = CreateHelper<TabHelper>(gameObject);
        menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        menuHelper.Enabled = true;
        menuHelper.objects = tabGroup;
        // Starting tab by title: 1–3 gives tab 0, 4–5 tab 1, 6–7 tab 2, 8–9 tab 3; for example,
        // title 5 selects tab 1. Any other value leaves the helper's selection unchanged.
        uint title_level = PlayerSE.me.title_id;
        if (title_level >= 1 && title_level <= 3)
        {
            menuHelper.SelectIndex = 0;
        }
        else if (title_level >= 4 && title_level <= 5)
        {
            menuHelper.SelectIndex = 1;
        }
        else if (title_level >= 6 && title_level <= 7)
        {
            menuHelper.SelectIndex = 2;
        }
        else if (title_level >= 8 && title_level <= 9)
        {
            menuHelper.SelectIndex = 3;
        }

        // The listener is registered before the first request is sent, so the reply to that
        // request is handled.
        reciveListener(ProtocType.ShangHaiPaiMingAck, onShangHaiPaiMingAck);
        myPaiMin.text = "0";
        myDamage.text = "0";
        sendShangHaiPaiMingReq(tabIndex);
    }

    /// <summary>
    /// Sends the ranking request for one tab and shows a loading indicator, which
    /// onShangHaiPaiMingAck closes when the reply arrives.
    /// </summary>
    void sendShangHaiPaiMingReq(int _id)
    {
        ShangHaiPaiMingReq req = new protoc.gameproto.ShangHaiPaiMingReq();
        req.id = _id;
        Send(ProtocType.ShangHaiPaiMingReq, req);
        AppContext.me.ShowXiaoJuHua("载入数据中...");
    }
    #region 导入数据

    /// <summary>
    /// Currently selected tab; it starts at 0 and only onTabChanged updates it.
    /// </summary>
    int tabIndex = 0;
    #endregion 

    #region Tab

    void onShangHaiPaiMingAck(ReviceEvent evt)
    {
        Debug.Log("收到伤害排行榜数据包");
        ShangHaiPaiMingAck mess = evt.GetMsg<ShangHaiPaiMingAck>();
        //局势
        int npcBingLiZhiZongHe = mess.npcBingLiZhiZongHe;
        //玩家集合
        List<BossBattlePlayerPaiMing> players = mess.palyers;
        AppContext.me.CloseXiaoJuHua();
        // Every reply closes the indicator, but rows are rebuilt only when isEmpty is false; an
        // empty reply leaves the previous rows and labels as they were.
        if (!mess.isEmpty)
        { 
            showPlayerList(players);
        }
    }
    void Update()
    {
        // Re-lays the grid every frame, because rows are added and destroyed elsewhere without
        // repositioning.
        panelGroups[0].FindChild("Grid").GetComponent<UIGrid>().Reposition();
    }
    void onTabChanged(NbLab.U3D.Event.CEvent evt)
    {
        // Selecting the tab that is already current does nothing, so no duplicate request is sent.
        if (evt.toEvent<HelpEvent>().TabIndex == tabIndex) return;
        
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < tabGroup.Length; ++i)
        {
            tabChangeState(tabGroup[i], i == tabIndex);
        }  
        // Tabs 0–3 show the rank block and the common panel, then reload the list for that tab.
        if (tabIndex == 0)
        {
            PM.gameObject.SetActive(true);
            pane5.SetActive(false);
            CommonObj.SetActive(true);
            sendShangHaiPaiMingReq(tabIndex);
        }
        else if (tabIndex == 1)
        {
            PM.gameObject.SetActive(true);
            pane5.SetActive(false);
            CommonObj.SetActive(true);
            sendShangHaiPaiMingReq(tabIndex);
        }
        else if (tabIndex == 2)
        {
            PM.gameObject.SetActive(true);
            pane5.SetActive(false);
            CommonObj.SetActive(true);
            sendShangHaiPaiMingReq(tabIndex);
        }
        else if (tabIndex == 3)
        {
            PM.gameObject.SetActive(true);
            pane5.SetActive(false);
            CommonObj.SetActive(true);
            sendShangHaiPaiMingReq(tabIndex);
        }
        else if (tabIndex == 4)
        {
            // Damage tab: clears the rows, hides the rank block and shows Panel5 with myScore,
            // which is 0 if no reply has listed the local player.
            for (int i = 0; i < panelGroups[0].FindChild("Grid").childCount; i++)
            {
                Destroy(panelGroups[0].FindChild("Grid").GetChild(i).gameObject);
            }
            pane5.SetActive(true);
            CommonObj.SetActive(false);
            myDamage.text = myScore.ToString();
            PM.gameObject.SetActive(false);
        }
    }
    #endregion

    #region 按键处理

    /// <summary>
    /// The selected tab gets the light sprite and a disabled collider so it cannot be clicked
    /// again; the others are clickable and use the dark sprite.
    /// </summary>
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_light";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "btn_dark";
        }
    }
    #endregion

    #region UI

    override public void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        // Clicks are dispatched by object name; pooled rows are named "BossPanItem(Clone)".
        switch (evt.Targert.name)
        {
            case "btnQuit":
                this.Close();
                break;
            case "BossPanItem(Clone)":
                YinCangHight();                
                evt.Targert.transform.FindChild("hight").gameObject.SetActive(true);
                break;
        }
    }
    #endregion

    #region 私有变量


    private GameObject[] tabGroup;
    int _index = 0;
    TabHelper menuHelper;
    Transform PM;
    Transform DA;
    UILabel myPaiMin;
    UILabel myDamage;
    GameObject CommonObj;
    Transform PanelGroup;
    Transform[] panelGroups;
    GameObject pane5;
    /// <summary>
    /// Damage of the local player from the latest reply that listed them; tab 4 shows it.
    /// </summary>
    int myScore;
    static Dictionary<string, int> hx;
    #endregion
}

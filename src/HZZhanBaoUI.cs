/*
 * Shows log entries as rows under Panel/UiGrid, lets the player pick one, and asks the server for
 * that entry's war report. onRegister finds the grid and the JianLi label, takes the list from
 * HuizhanSE.me.junQingLogs, subscribes to onJunQingLogNtf and calls init. init rebuilds every row
 * and selects the first one. Each row stores its entry in an HZZhanBaoObj, so UI_OnClick can move
 * the highlight, set curLog and show that entry's rewards. btnChaKan sends curLog's warreportid,
 * and each new entry from the notification is appended before a full rebuild.
 */
using System.Collections.Generic;
using UnityEngine;
using protoc;
using NbLab.U3D.Event;

public class HZZhanBaoUI : BaseView
{

	/// <summary>
	/// Parent of the rows; init replaces its children and Update repositions them every frame.
	/// </summary>
	GameObject UiGrid;
    /// <summary>
    /// onRegister replaces this empty list with the List object from HuizhanSE.me.junQingLogs, so
    /// entries added in onJunQingLogNtf go into that same object.
    /// </summary>
    List<protoc.gameproto.JunQingLog> junQingLog = new List<protoc.gameproto.JunQingLog>();
    UILabel JianLi;
    /// <summary>
    /// The selected entry. It stays null until init builds a row or a row is clicked, and btnChaKan
    /// only sends a request when it is set.
    /// </summary>
    protoc.gameproto.JunQingLog curLog = null;
    static Dictionary<string, int> nz;


    public override void onRegister()
    {
        base.onRegister();

        // These lookups must run before init, because init writes into UiGrid and JianLi.
        UiGrid = transform.FindChild("Panel").FindChild("UiGrid").gameObject;
        JianLi = transform.FindChild("Use").FindChild("JianLi").GetComponent<UILabel>();


        junQingLog = HuizhanSE.me.junQingLogs;
        addEventListener(HuizhanEvent.onJunQingLogNtf, onJunQingLogNtf);

        init();
    } 

    /// <summary>
    /// Sends a ReoprtWarLogReq carrying the given report id; only the btnChaKan branch calls it,
    /// passing curLog.warreportid.
    /// </summary>
    void ReadZhanBao(ulong _uRead)
    {
        protoc.gameproto.ReoprtWarLogReq req = new protoc.gameproto.ReoprtWarLogReq();

        req.uRead = _uRead;

        Send(ProtocType.ReoprtWarLogReq, req);
    }

    /// <summary>
    /// Does nothing on an empty list, so any old rows stay as they are. Unity defers Destroy to the
    /// end of the frame, which keeps childCount steady while the first loop runs.
    /// </summary>
    void init()
    {
        if (junQingLog.Count > 0)
        {
            for (int i = 0; i < UiGrid.transform.childCount; i++)
            {
                Destroy(UiGrid.transform.GetChild(i).gameObject);
            }
            for (int i = 0; i < junQingLog.Count; i++)
            {
                GameObject item = ObjPool.TransformOne(UiGrid.transform, UI.HZZhanBaoItem);

                ulong rid = junQingLog[i].rivalid;
                string rname = junQingLog[i].rivalname;
                int rlevel = junQingLog[i].rivallevel;
                int jfen = junQingLog[i].score;
                int zhanGong = junQingLog[i].zhangong;
                int addGold = junQingLog[i].addgold;
                int intAddNp = junQingLog[i].addnp;
                int intAddExp = junQingLog[i].addexp;
                int success_fail = junQingLog[i].success_fail;
                ulong reportid = junQingLog[i].warreportid;
                long activetime = junQingLog[i].activetime;
                Debug.Log("对手等级" + rlevel + "对手id" + rid);
                // Row numbers are 1-based, so index 0 shows "1".
                item.transform.FindChild("number").GetComponent<UILabel>().text =(i+1).ToString();
                item.transform.FindChild("DuiShou").GetComponent<UILabel>().text = rname;
                item.transform.FindChild("Time").GetComponent<UILabel>().text = StrHelper.GetTime((long)activetime);
                item.transform.FindChild("JiFen").GetComponent<UILabel>().text = jfen.ToString();
                //检测军情是玩家的还是NPC的，如果是NPC的会显示星级，如果是玩家的会显示阶位

                if (rid == 0)
                {
                    // The star count comes from rlevel and uses the mapping in converLevelToStar.
                    converLevelToStar(rlevel, item.transform.FindChild("StarGroup").transform);
                    item.transform.FindChild("JieWei").GetComponent<UILabel>().text = string.Empty;
                }
                else
                {
                    // rlevel is used as a key into PlayerLevelRecords, so it must be a loaded
                    // level id or the Dictionary indexer throws.
                    item.transform.FindChild("JieWei").GetComponent<UILabel>().text = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords[rlevel].name;
                    item.transform.FindChild("StarGroup").gameObject.SetActive(false);
                      
                }

                // The component is added only when missing, so each row holds exactly one
                // HZZhanBaoObj.
                if (!item.GetComponent<HZZhanBaoObj>())
                {
                    item.AddComponent<HZZhanBaoObj>();
                }

                item.GetComponent<HZZhanBaoObj>().junQingLog = junQingLog[i];

                // Every rebuild selects the first row again, so a new notification resets the
                // highlight, curLog and the reward text to entry 0.
                if (i == 0)
                {
                    item.transform.FindChild("hight").gameObject.SetActive(true);
                    curLog = item.GetComponent<HZZhanBaoObj>().junQingLog;

                    if (curLog != null)
                    {
                        // The reward order is addexp, addnp, addgold, the same format UI_OnClick
                        // uses.
                        string s = " 声望X" + junQingLog[0].addexp + "将魂X" + junQingLog[0].addnp + "金币X" + junQingLog[0].addgold;
                        JianLi.text = s;

                    }

                }

                // A success_fail above 0 takes the first icon; zero or a negative value takes the
                // second.
                if (success_fail > 0)
                {
                    item.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "HZZhanBaoShenMn";
                }
                else
                {
                    item.transform.FindChild("icon").GetComponent<UISprite>().spriteName ="HZZhanBaoBaiMn";
                }

                // Row backgrounds alternate: even indexes get alpha 0.1 and odd ones 0.4, so the
                // 1st, 3rd and 5th rows look fainter.
                if (i % 2 == 0)
                {
                    item.transform.FindChild("bg").GetComponent<UISprite>().alpha = 0.1f;
                }
                else
                {
                    item.transform.FindChild("bg").GetComponent<UISprite>().alpha = 0.4f;
                }

                UiGrid.GetComponent<UIGrid>().Reposition();
            }

            UiGrid.GetComponent<UIGrid>().Reposition();

        }
    }

    /// <summary>
    /// The integer division pairs levels into star counts: 2 or 3 gives one star and 10 or 11 gives
    /// five. Levels below 2 or above 11 match no case, which leaves the sprites unchanged.
    /// </summary>
    void converLevelToStar(int level, Transform obj)
    {
        switch (level / 2)
        {
            case 1:
                //显示1颗星！
                obj.FindChild("star1").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star2").GetComponent<UISprite>().spriteName = "HZStarBlack";
                obj.FindChild("star3").GetComponent<UISprite>().spriteName = "HZStarBlack";
                obj.FindChild("star4").GetComponent<UISprite>().spriteName = "HZStarBlack";
                obj.FindChild("star5").GetComponent<UISprite>().spriteName = "HZStarBlack";
                break;
            case 2:
                obj.FindChild("star1").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star2").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star3").GetComponent<UISprite>().spriteName = "HZStarBlack";
                obj.FindChild("star4").GetComponent<UISprite>().spriteName = "HZStarBlack";
                obj.FindChild("star5").GetComponent<UISprite>().spriteName = "HZStarBlack";
                //显示2颗星！
                break;
            case 3:
                obj.FindChild("star1").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star2").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star3").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star4").GetComponent<UISprite>().spriteName = "HZStarBlack";
                obj.FindChild("star5").GetComponent<UISprite>().spriteName = "HZStarBlack";
                //显示3颗星！
                break;
            case 4:
                obj.FindChild("star1").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star2").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star3").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star4").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star5").GetComponent<UISprite>().spriteName = "HZStarBlack";
                //显示4颗星！
                break;
            case 5:
                obj.FindChild("star1").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star2").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star3").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star4").GetComponent<UISprite>().spriteName = "HZStarLight";
                obj.FindChild("star5").GetComponent<UISprite>().spriteName = "HZStarLight";
                //显示5颗星！
                break;
        }

    }
    /// <summary>
    /// Dispatches on the clicked object's name. The fixed button names are checked first, then row
    /// names by prefix.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
          case "btnQuit":
                Close();
                break;
          case "btnChaKan":
                Debug.Log("查看战报");
                // curLog is null only when no row has been built or selected yet.
                if(curLog!=null)
                {
                    ReadZhanBao(curLog.warreportid);                
                }
                else
                {
                    Warn("请选择一条战报");
                }
            break;
        }

        // Row clicks clear every highlight, light the clicked row, make its entry curLog, and show
        // its rewards.
        if (evt.Targert.name.StartsWith("HZZBItem"))
        {
            string s = string.Empty; ;
         HZZhanBaoObj obj= evt.Targert.GetComponent<HZZhanBaoObj>();
         noShowHight();
         evt.Targert.transform.FindChild("hight").gameObject.SetActive(true);
         curLog = evt.Targert.GetComponent<HZZhanBaoObj>().junQingLog;

            if (obj!=null)
            {                
                s =" 声望X"+obj.junQingLog.addexp+ "将魂X"+obj.junQingLog.addnp+"金币X"+obj.junQingLog.addgold;
                JianLi.text = s;
                                            
            }

        }


    }

    /// <summary>
    /// Every child of UiGrid must have a "hight" child, or the lookup fails.
    /// </summary>
    void noShowHight()
    {
        for (int i = 0; i < UiGrid.transform.childCount; i++)
        {
            UiGrid.transform.GetChild(i).FindChild("hight").gameObject.SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () {
        // Runs every frame, in addition to the calls that init makes.
        UiGrid.GetComponent<UIGrid>().Reposition();
	}
    /// <summary>
    /// The event data is cast to JunQingLogNtf, and its single log is appended only if
    /// List.Contains does not find it under the log type's Equals. Each accepted log causes a full
    /// rebuild.
    /// </summary>
    void onJunQingLogNtf(CEvent evt)
    {
        Debug.Log("军情发生变化哦，亲");
        protoc.gameproto.JunQingLogNtf  log= (protoc.gameproto.JunQingLogNtf)evt.toEvent<HuizhanEvent>().Data;
        if (log != null)
        {
            if (junQingLog.Contains(log.log) == false)
            {
                junQingLog.Add(log.log);
                init();
            }
        }
    }
}

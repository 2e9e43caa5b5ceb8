/*
 * Drives a BaseView that shows up to three task tabs on the left, a detail pane with one action
 * button, a MinXin bar and a daily counter, all read from TaskSE.me lists. Server pushes arrive as
 * RenWuEvent changes named "left", "select" and "minxin", each redrawing only its own area, and
 * count changes redraw the counter. Picking a tab sends ChoseNPCSelection with that tab's stored
 * return pair and shows a waiting indicator until the left list is redrawn. The cmd field, set
 * while the details are drawn, decides what the goForward button does. With "领奖" it claims the
 * award through the stored cmd entry. Otherwise it sends MoveToCityReq, and a successful reply
 * sends PlayerTalkToNPC for the npc_id last read from the details.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using pEntitys.Config;
using protoc.tableconfig;

public class QiyueUI : BaseView
{
    private GameObject taskList;
    /// <summary>
    /// City id parsed from the "qi_yue_city" entry; read by getLevelName for the level title and
    /// sent in MoveToCityReq.
    /// </summary>
    private int _CityId; //进城id
    
    //委拖标签列表
    private GameObject[] itemList;
    /// <summary>
    /// Tab helper over the three itemList slots; its TabChanged event drives onTabChanged.
    /// </summary>
    private TabHelper menuHelper;

    public static CurAcceptTask _curTask;
    bool isFirst;
    int curTaskId;
    /// <summary>
    /// Holds either "挑战" or "领奖"; it chooses what goForward does and whether Update plays the
    /// button animation.
    /// </summary>
    private string cmd = string.Empty;

    /// <summary>
    /// 委托返回类型ID
    /// </summary>
    private int tabIndex = -1;

    //cmd标志位
    private protoc.gameproto.TaskItem cmdItem;

    //npc标志
    int npcID;

    //委托次数
    int curWeiTuoCount;
    int maxWeiTuoCount;

    //临建方按钮
    private GameObject BtnLinJian;

    //获取城主ID
    private uint _chengZhuID;
    /// <summary>
    /// Together with _chengZhuID, overwritten on every getLevelName call from the city's camp
    /// record and the card table.
    /// </summary>
    private string _chengZhuName;

    /// <summary>
    /// Sets the isInWeiTuo flag and registers the server and event listeners before drawing
    /// anything. The three tab objects must exist under RenwuList as Renwu1 to Renwu3. The
    /// TabHelper is configured last: its listener and objects are assigned before SelectIndex, so a
    /// tab change raised by selecting index 0 finds the slots already filled.
    /// </summary>
    public override void onRegister()
    {
        AppContext.me.isInWeiTuo = true;
        reciveListener(protoc.ProtocType.FreshWeiTuoAck, onFreshWeiTuoAck);
        reciveListener(protoc.ProtocType.MoveToCityAck, onMoveToCityAck);
        reciveListener(protoc.ProtocType.BuyWeiTuoCountAck, onBuyWeiTuoCountAck);
        
        addEventListener(RenWuEvent._countChange, onCountChange);
        addEventListener(RenWuEvent._weiTuoChange, onWeiTuoChange);

        taskList = transform.FindChild("RenwuList").gameObject;
        itemList = new GameObject[3];
        itemList[0] = taskList.transform.FindChild("Renwu1").gameObject;
        itemList[1] = taskList.transform.FindChild("Renwu2").gameObject;
        itemList[2] = taskList.transform.FindChild("Renwu3").gameObject;

        //临建方按钮
        BtnLinJian = transform.FindChild("Qiyue").FindChild("goForward").gameObject;

        ShowWeiTuoMinXin();//显示协议民心
        showCount();
        ShowWeiTuoLeftWin();//显示委拖任务列表
        menuHelper = CreateHelper<TabHelper>(gameObject);
        menuHelper.addEventListener(HelpEvent.TabChanged,onTabChanged);
        menuHelper.Enabled = true;
        menuHelper.objects = itemList;
        menuHelper.SelectIndex = 0;
    }

    //次数变化
    private void onCountChange(CEvent evt)
    {
        showCount();
    }

    /// <summary>
    /// Writes "current/total" from TaskSE, e.g. 2 used of 5 gives "2/5"; it also runs on every
    /// RenWuEvent count change.
    /// </summary>
    private void showCount()
    {
        transform.FindChild("Qiyue").FindChild("count").GetComponent<UILabel>().text = TaskSE.me.curWeiTuoCount + "/" + TaskSE.me.weiTuoTotal;
    }

    //显示左侧任务
    private void ShowWeiTuoLeftWin()
    {
        // Slot i shows entry i, so LeftItems must hold at most three entries. Each shown slot gets
        // a WeiTuoItemObj carrying the entry's return pair for onTabChanged. Tab labels are
        // numbered from 1, and in the text "☆" becomes a space while "★" is dropped.
        List<TaskItem> list = TaskSE.me.LeftItems;
        for (int i = 0; i < list.Count; i++)
        {
            String key = list[i].key;
            int return_1 = list[i].return_1;
            String return_2 = list[i].return_2;
            itemList[i].gameObject.SetActive(true);
            itemList[i].AddComponent<WeiTuoItemObj>();
            itemList[i].GetComponent<WeiTuoItemObj>().return_1 = return_1;
            itemList[i].GetComponent<WeiTuoItemObj>().return_2 = return_2;
            itemList[i].transform.FindChild("Background").FindChild("Label").GetComponent<UILabel>().text = "任务" + (i + 1);
            itemList[i].transform.FindChild("Button").FindChild("Label").GetComponent<UILabel>().text =
                list[i].text.Replace("☆", " ").Replace("★", string.Empty);
        }
        // Hides the unused slots: with two entries, only slot index 2 is hidden.
        for (int i = list.Count; i < 3; i++)
        {
            itemList[i].gameObject.SetActive(false);
        }
    }

    //根据cityID显示关卡名
    private String getLevelName(int _cityID)
    {
        // Resolves the city's cheng_zhu_id through CityListConfig.CampDict, then that card's name,
        // and maps known names to a fixed level title; any other name yields "无".
        _chengZhuID = ConfigController.me.LoadConfig<CityListConfig>().CampDict[(uint)_cityID].cheng_zhu_id;
        _chengZhuName = MyCardConfig.me.Cards[_chengZhuID].name;
        switch (_chengZhuName)
        {
            case "张角": return "黄巾之乱";
            case "董卓": return "董卓的威胁";
            case "马腾": return "马腾的反击";
            case "吕布": return "吕布的野心";
            case "公孙瓒": return "白马公孙";
            case "袁绍": return "袁绍的没落";
        }
        return "无";
    }

    //显示委拖民心
    private void ShowWeiTuoMinXin()
    {
        // Handles two keys: "qi_yue_city" supplies the city id and name, and "normal" supplies the
        // MinXin value. The level title uses _CityId, so the city entry must come before the
        // normal entry in the list, or the previous id is used.
        List<protoc.gameproto.TaskItem> list = TaskSE.me.MinXinItems;
        foreach (protoc.gameproto.TaskItem item in list)
        {
            if (item.key == "qi_yue_city")
            {
                String cityName = ConfigController.me.LoadConfig<CityListConfig>().CityRecords[uint.Parse(item.text)].name;
                _CityId = int.Parse(item.text);
                transform.FindChild("Qiyue").FindChild("Notouch").FindChild("Chengshi").FindChild("Label").GetComponent<UILabel>().text = cityName;
                
            }
            else if (item.key == "normal")
            {
                // The value is clamped to 1000. The bar fill is value/1000 and the bonus is
                // value/50 with integer division. For example, 730 gives a fill of 0.73 and 14%,
                // and 1500 gives a fill of 1 and 20%.
                int value = int.Parse(item.text);
                if (value > 1000)
                {
                    value = 1000;
                }
                Transform Minxin = transform.FindChild("Qiyue").FindChild("MinxinInfo");
                Minxin.FindChild("MinxinProBar").FindChild("Foreground").GetComponent<UISprite>().fillAmount = value / 1000f;
                Minxin.FindChild("Number").GetComponent<UILabel>().text = value.ToString();
                Minxin.FindChild("Label2").GetComponent<UILabel>().text = getLevelName(_CityId) + "关卡战斗伤害加成:" + value / 50 + "%";
            }
        }
    }
    
    //显示委拖右侧详细协议
    private void ShowWeiTuoContent()
    {
        // Clears cmdItem and resets cmd to "挑战" before scanning, so a selection without a cmd
        // entry never keeps the previous award state.
        cmdItem =null;
        cmd = "挑战";
        List<protoc.gameproto.TaskItem> list = TaskSE.me.SelectItems;
        Debug.Log("进入当前委托详细信息++++++++++");
        Transform content = transform.FindChild("Qiyue").FindChild("Notouch").FindChild("Info");
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].key == "title")
            {
                String title = list[i].text;
                // <br> tags in the title and description are flattened to spaces for the single
                // UILabel.
                String title1 = title.Replace("<br>", " ");
                content.FindChild("Name").GetComponent<UILabel>().text = title1;
            }
            else if (list[i].key == "desc")
            {
                String desc = list[i].text.Replace("☆", " ").Replace("★", string.Empty);;
                String desc1 = desc.Replace("<br>", " ");
                content.FindChild("Context").GetComponent<UILabel>().text = desc1;
            }
            else if (list[i].key == "position")
            {
            }
            else if (list[i].key == "cmd")
            {
                // Kept for getTaskAward, which sends this entry's return pair when the award is
                // claimed.
                cmdItem = list[i];
                Transform btnLinJian = transform.FindChild("Qiyue").FindChild("goForward");
                //前往
                if (list[i].text == "领取奖励")
                {
                    btnLinJian.FindChild("Label").GetComponent<UILabel>().text="领奖";
                    cmd = "领奖";
                }
                else
                {
                    btnLinJian.FindChild("Label").GetComponent<UILabel>().text = "挑战";
                }
            }
            else if (list[i].key == "end_task_award")
            {
                content.FindChild("Prize").FindChild("Jinbi").FindChild("Label").GetComponent<UILabel>().text = list[i].text;
            }
            else if (list[i].key == "npc_id")
            {
                // Remembered for onMoveToCityAck, which talks to this NPC after the city move
                // succeeds; int.Parse throws on non-numeric text.
                npcID = int.Parse(list[i].text);
                Debug.Log("npcID"+npcID);
            }
        }
        // With no cmd entry, the button falls back to "挑战".
        if(cmdItem == null)
        {
            Transform btnLinJian = transform.FindChild("Qiyue").FindChild("goForward");
            btnLinJian.FindChild("Label").GetComponent<UILabel>().text = "挑战";
        }
    }

    //检查是否需要领取
    private bool Check()
    {
        // Returns true as soon as any cmd entry of the current selection reads "领取奖励"; an empty
        // list gives false.
        List<protoc.gameproto.TaskItem> list = TaskSE.me.SelectItems;
        foreach(protoc.gameproto.TaskItem item in list)
        {
            if (item.key == "cmd")
            {
                if (item.text == "领取奖励")
                {
                    return true;  
                }
            }
        }
        return false;
    }
    
    //npc选中返回
    private void npcSelect( int id,int r1,string r2)
    {
        // Packs id and the return pair into ChoseNPCSelection. It is used for tab picks and award
        // claims with id 0, and with a fixed pair after returning from the map.
        protoc.gameproto.ChoseNPCSelection msg = new ChoseNPCSelection();
        msg.id = id;
        msg.return_1 = r1;
        msg.return_2 = r2;
        Send(protoc.ProtocType.ChoseNPCSelection, msg);
    }
    
    //点击左边任务Label 侦听并发送ChoseNPCSelection
    private void onTaskLabelClick( int return1,string return2)
    {
        npcSelect(0, return1, return2);
    }

    //tab切换
    private void onTabChanged(CEvent evt)
    {
        // tabIndex starts at -1, so the first selection always passes; reselecting the current tab
        // returns without sending anything.
        if (tabIndex == evt.toEvent<HelpEvent>().TabIndex)
        {
            return;
        }
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        // If the current selection offers an award, the view stays in award mode and redraws the
        // details instead of sending a new tab selection.
        if (Check())
        {
            cmd = "领奖";
            ShowWeiTuoContent();
        }
        else
        {
            // Highlights the picked tab and sends its stored return pair; a slot without a
            // WeiTuoItemObj, one that was never filled, sends nothing.
            for (int i = 0; i < itemList.Length; i++)
            {
                tabChangeState(itemList[i], i == tabIndex);
                if (tabIndex == 0)
                {
                    WeiTuoItemObj item1 = itemList[0].GetComponent<WeiTuoItemObj>();
                    if (item1 != null)
                    {
                        onTaskLabelClick(item1.return_1, item1.return_2);
                    }
                    
                }
                else if (tabIndex == 1)
                {
                    WeiTuoItemObj item2 = itemList[1].GetComponent<WeiTuoItemObj>();
                    if (item2 != null)
                    {
                        onTaskLabelClick(item2.return_1, item2.return_2);
                    }
                }
                else if (tabIndex == 2)
                {
                    WeiTuoItemObj item3 = itemList[2].GetComponent<WeiTuoItemObj>();
                    if (item3 != null)
                    {
                        onTaskLabelClick(item3.return_1, item3.return_2);
                    }
                }
            }
            // The waiting indicator stays up until a "left" RenWuEvent closes it in
            // onWeiTuoChange.
            AppContext.me.ShowXiaoJuHua("等待数据");
        }
    }

    //改变tab状态
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        // The selected tab loses its collider, so it cannot be clicked again, and gets a yellow
        // label; the other tabs regain clicks and white labels.
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Button").FindChild("Label").GetComponent<UILabel>().color = Color.yellow;
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Button").FindChild("Label").GetComponent<UILabel>().color = Color.white;
        }
    }

    //委拖协议侦听
    private void onWeiTuoChange(CEvent evt)
    {
        // Routes by event name so only the affected area is redrawn; other names are ignored.
        RenWuEvent reciveEvent = evt.toEvent<RenWuEvent>();
        if (reciveEvent.name == "left")
        {
            ShowWeiTuoLeftWin();
            AppContext.me.CloseXiaoJuHua();
        }
        else if (reciveEvent.name == "select")
        {
            ShowWeiTuoContent();
        }
        else if (reciveEvent.name == "minxin")
        {
            ShowWeiTuoMinXin();
        }
    }

    //获取奖励
    private void getTaskAward()
    {
        // Relies on cmdItem set by ShowWeiTuoContent, which only sets cmd to "领奖" after storing a
        // cmd entry. npcID is cleared first, so the request carries id 0.
        Debug.Log("发送领取委拖任务奖励npcID" + npcID +"return_1" + cmdItem.return_1 +"return_2"+ cmdItem.return_2);
        npcID = 0;
        npcSelect(npcID, cmdItem.return_1, cmdItem.return_2);
    }

    //购买委托次数
    private void sendBuyWeiTuoCountReq()
    {
        BuyWeiTuoCountReq msg = new BuyWeiTuoCountReq();
        Send(ProtocType.BuyWeiTuoCountReq, msg);
    }

    private void onBuyWeiTuoCountAck(ReviceEvent evt)
    {
        // Shows a notice only when ErrorCode accepts the reply's code.
        BuyWeiTuoCountAck msg = evt.GetMsg<BuyWeiTuoCountAck>();
        if (ErrorCode(msg.errorCode))
        {
            Warn("购买委拖次数成功");
        }
    }

    //跳转到npc
    private void sendPlayerTalkToNPC(int id)
    {
        Debug.Log("npc的Id为:"+id);
        protoc.gameproto.PlayerTalkToNPC msg = new protoc.gameproto.PlayerTalkToNPC();
        msg.id = id;
        Send(protoc.ProtocType.PlayerTalkToNPC, msg);
    }

    //进城
    private void sendMoveToCityReq()
    {
        MoveToCityReq msg = new MoveToCityReq();
        // Sends the city id from the "qi_yue_city" entry, or 0 if that entry never arrived.
        msg.city_id = (uint)_CityId;
        Send(protoc.ProtocType.MoveToCityReq, msg);
    }

    //下边的任务列表请求方法写在左下角临建方按钮onclick里
    private void onMoveToCityAck(ReviceEvent evt)
    {
        // On success, continues the chain by talking to the NPC whose id ShowWeiTuoContent last
        // read.
        MoveToCityAck msg = evt.GetMsg<MoveToCityAck>();
        UInt32 cityID = msg.city_id;
        if (ErrorCode(msg.error_no))
        {
            Debug.Log("进城成功");
            sendPlayerTalkToNPC(npcID);
        }
    }

    //委拖任务协议
    private void checkResult()
    {
        // Same branching as onTabChanged, but the non-award path closes the view instead of
        // showing the waiting indicator.
        if (Check())
        {
            cmd = "领奖";
            ShowWeiTuoContent();

        }
        else
        {
            for (int i = 0; i < itemList.Length; i++)
            {
                tabChangeState(itemList[i], i == tabIndex);
                if (tabIndex == 0)
                {
                    WeiTuoItemObj item1 = itemList[0].GetComponent<WeiTuoItemObj>();
                    if (item1 != null)
                    {
                        onTaskLabelClick(item1.return_1, item1.return_2);
                    }

                }
                else if (tabIndex == 1)
                {
                    WeiTuoItemObj item2 = itemList[1].GetComponent<WeiTuoItemObj>();
                    if (item2 != null)
                    {
                        onTaskLabelClick(item2.return_1, item2.return_2);
                    }
                }
                else if (tabIndex == 2)
                {
                    WeiTuoItemObj item3 = itemList[2].GetComponent<WeiTuoItemObj>();
                    if (item3 != null)
                    {
                        onTaskLabelClick(item3.return_1, item3.return_2);
                    }
                }
            }
            Close();
        }
    }

    //请求刷新
    private void sendFreshWeiTuoReq()
    {
        FreshWeiTuoReq msg = new FreshWeiTuoReq();
        Send(ProtocType.FreshWeiTuoReq,msg);
    }

    //刷新答复
    private void onFreshWeiTuoAck(ReviceEvent evt)
    {
        FreshWeiTuoAck msg = evt.GetMsg<FreshWeiTuoAck>();
    }

    void Update()
    {
        // Runs every frame: the goForward animation plays while an award can be claimed and stops
        // otherwise.
        if (cmd == "领奖")
        {
            BtnLinJian.GetComponent<Animation>().Play();
        }
        else
        {
            BtnLinJian.GetComponent<Animation>().Stop();
        }
    }

    //协议是否完成按钮执行
    public override void UI_OnClick(NGUIEvent evt)
    {
        // Dispatches by the clicked object's name; unknown names do nothing.
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Clears the flag set in onRegister before popping and closing.
                AppContext.me.isInWeiTuo = false;
                AppContext.me.PopObj();
                Close();
                break;
            case "goForward":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (cmd == "领奖")
                {
                    getTaskAward();
                    // After a claim, tab labels are recolored with the first tab highlighted;
                    // itemList[1] and [2] must exist as well.
                    BtnLinJian.GetComponent<Animation>().Stop();
                    if(itemList[0] != null)
                    {
                        itemList[0].transform.FindChild("Button").FindChild("Label").GetComponent<UILabel>().color =  Color.yellow;
                        itemList[1].transform.FindChild("Button").FindChild("Label").GetComponent<UILabel>().color = Color.white;
                        itemList[2].transform.FindChild("Button").FindChild("Label").GetComponent<UILabel>().color = Color.white;
                    }
                }
                else
                {
                    // A new attempt is allowed only while the used count is below the daily total,
                    // e.g. 4/5 proceeds and 5/5 warns.
                    if (TaskSE.me.curWeiTuoCount < TaskSE.me.weiTuoTotal)
                    {
                        sendMoveToCityReq();
                    }
                    else
                    {
                        Warn("今日委拖次数达到上限");
                    }
                }
                break;
            case "btnFresh":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                sendFreshWeiTuoReq();
                break;
            case "btnZenJia":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Confirmation dialog: onYes sends BuyWeiTuoCountReq, and there is no callback for
                // the other choices.
                YesOrNo("委托", "增加委托次数，需要拥有虎符 ", this.onYes,
                    null, null, null);
                break;
            case "Chengshi":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Opens the wordMaps view with a callback and hides this one; SelectTypeCallBack
                // shows it again.
                TipOption option = new TipOption("yieldClose",SelectTypeCallBack);
                UIShow(UI.wordMaps).MiniLoader().Params("callback", option).dEvent();
                gameObject.SetActive(false);
                break;
        }
    }

    private void onYes(List<System.Object> Params)
    {
        sendBuyWeiTuoCountReq();
    }

    private void SelectTypeCallBack(List<object> Params)
    {
        // Expects a string as the first parameter; only "close" restores the view and re-requests
        // the selection with a fixed pair.
        string param = (string)Params[0];
        if (param == "close")
        {
            Debug.Log("进入回调,重新界面");
            gameObject.SetActive(true);
            npcSelect(0, 98, "0");
        }
    }
}

/// <summary>
/// Attached to each filled tab by ShowWeiTuoLeftWin to carry that entry's return pair for
/// onTabChanged; npcID is not set there.
/// </summary>
public class WeiTuoItemObj : MonoBehaviour
{
    public int return_1;

    public String return_2;

    public int npcID;
}

/*
 * Drives a repeated sweep of one stage: the player picks a repeat count on a centred number wheel,
 * each settled pick asks the server whether resources suffice, and the ack fills the food and
 * troop labels and enables or greys the start button. The start button sends a CleanOutReq with
 * start true, or asks to stop. Per-round results arrive as ZhenZhanChange data events and protocol
 * notifies and are appended to a text log. SaoDangChange switches the panel into auto mode with
 * remaining rounds and time, and SaoDangStop restores the idle layout with a final summary. The
 * fields count, cityID and stepID are shared by both request builders, and isGuaJi decides whether
 * closing needs confirmation.
 */
using System.Collections.Generic;
using pEntitys.Config;
using UnityEngine;
using pEntitys.xml;
using NbLab.U3D.Event;
using protoc;
using protoc.tableconfig;
using protoc.gameproto;

public class TueiSaoDangPanel : BaseView
{
    public TueiSaoDangPanel()
    {
    }

    /// <summary>
    /// Repeat count taken from the centred wheel label; it starts at 1 so InitData's first resource
    /// query asks for one round.
    /// </summary>
    private int count = 1;
    /// <summary>
    /// InitNumber creates labels 1 to maxNumber - 1, so 99 wheel entries for the value 100.
    /// </summary>
    private int maxNumber = 100;
    /// <summary>
    /// Set from the "cityId" key and used only in the resource query; the sweep request takes its
    /// city from PlayerSE.me.curcity instead.
    /// </summary>
    private int cityID;
    private int stepID;
    /// <summary>
    /// Compared against PlayerSE.me.food before a start request is sent.
    /// </summary>
    private uint lianChao;
    private UITextList textList;
    /// <summary>
    /// Set from the "totalBinLi" key and used as the input of calBingLi.
    /// </summary>
    private int bingLi;
    private int xihaoBinLi;
    private UICenterOnChild uiCenterOnChild;
    private Transform ScrollTable;
    /// <summary>
    /// Remaining round count from SaoDangData, shown by updateGuaJiUI.
    /// </summary>
    private int times;
    /// <summary>
    /// Remaining seconds from SaoDangData, formatted through StrHelper.SecondTohms.
    /// </summary>
    private double LeftTime;
    private Transform Model;
    private List<TeXiaoItem> mItem;
    private uint mExploit;
    private TipOption option;
    static Dictionary<string, int> lu;
    /// <summary>
    /// True while the server reports auto mode; it makes btnQuit ask for confirmation before
    /// closing.
    /// </summary>
    private bool isGuaJi = false;
    /// <summary>
    /// Latch so the level name is read from config only on the first "saodang" change.
    /// </summary>
    private bool isshowtitle = false;
    bool isSaoDang = false;
    /// <summary>
    /// Baseline position and clip range, captured once in onRegister; PagePostion offsets from
    /// these so repeated calls do not add up.
    /// </summary>
    Vector3 localPostion;
    Vector4 oldclipRange;
    UIPanel pagePanel;
    /// <summary>
    /// Last centred wheel label, recoloured when a resource ack arrives.
    /// </summary>
    private GameObject centObj;
    /// <summary>
    /// Caches NGUI components and the panel baseline, hooks the wheel's settle callback, registers
    /// protocol and data-change listeners, then builds the number wheel.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();
        textList = transform.FindChild("Panel").FindChild("TextList").GetComponent<UITextList>();

        pagePanel = transform.FindChild("Panel").GetComponent<UIPanel>();

        localPostion = pagePanel.transform.localPosition;

        oldclipRange = pagePanel.clipRange;


        uiCenterOnChild = transform.FindChild("ScrollPanel").FindChild("Table").GetComponent<UICenterOnChild>();
        // Every time the wheel settles, OnDragFinished runs and a new resource query goes out.
        uiCenterOnChild.onFinished = OnDragFinished;
        Model = transform.FindChild("Model");
        Model.gameObject.SetActive(false);
        ScrollTable = transform.FindChild("ScrollPanel").FindChild("Table");
        reciveListener(ProtocType.CleanOutAck, onCleanOutAck);
        reciveListener(ProtocType.NotifyZhengZhanProgress, this.onNotifyZhengZhanProgress);
        addEventListener(DataChangeEvent.SaoDangChange, this.onSaoDangChange);
        addEventListener(DataChangeEvent.SaoDangStop, this.onSaoDangStop);
        reciveListener(ProtocType.AskHasEnouhtResourceForSaoDangAck, onAskHasEnouhtResourceForSaoDangAck);
        addEventListener(DataChangeEvent.ZhenZhanChange, this.onCleanOutProgressNtf);
        // InitNumber uses ScrollTable, so it must run after ScrollTable is assigned above.
        InitNumber();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        option = null;
    }

    /// <summary>
    /// Appends a round summary with rewards and exploit, and scrolls to show it; nothing happens
    /// when textList is null.
    /// </summary>
    private void onNotifyZhengZhanProgress(ReviceEvent evt)
    {
        NotifyZhengZhanProgress notify = evt.GetMsg<NotifyZhengZhanProgress>();
        uint exploit = notify.exploit;
        List<TeXiaoItem> item = notify.item;
        if (textList != null)
        {
            textList.Add("一轮扫荡结束，获得:\n" + convertToString(item));
            textList.Add("所有参战武将获得功勋: +" + exploit + "\n");
            autoScrollPos();
        }
    }

    /// <summary>
    /// Runs from the SaoDangStop event or directly from InitData. It keeps the final exploit and
    /// items, leaves auto mode, unlocks the wheel, shows the cost labels again and hides SaoInfo.
    /// It resets the button to "开始扫荡", which is the text btnStart compares against to choose start
    /// over stop, then replaces the log with the final summary.
    /// </summary>
    private void onSaoDangStop(CEvent evt)
    {
        Debug.Log("处于不挂机状态");
        DataChangeEvent ev = evt.toEvent<DataChangeEvent>();
        SaoDangData data = (SaoDangData)ev.Data;
        this.mExploit = data.Status.exploit;
        this.mItem = data.Status.item;
        isGuaJi = false;
        transform.FindChild("ScrollPanel").GetComponent<UIDraggablePanel>().enabled = true;

        showBingLiBingLiang(true);

        transform.FindChild("Use").FindChild("SaoInfo").gameObject.SetActive(false);
        transform.FindChild("Sprites").FindChild("btnStart").FindChild("Label").GetComponent<UILabel>().text = "开始扫荡";
        transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
        textList.Clear();
        textList.Add("所有扫荡结束!");
        textList.Add(convertToString(this.mItem));
        textList.Add("所有参战武将各获得功勋: +" + mExploit + "\n");

        // Springs the log back to the top, undoing any offset applied by autoScrollPos.
        SpringPanel.Begin(transform.FindChild("Panel").gameObject, new Vector3(0, 0), 8f);
    }

    /// <summary>
    /// Only reacts when ChangeObj is "saodang". In auto mode it disables dragging so the count
    /// cannot change mid-run, and turns the button into a red stop button.
    /// </summary>
    private void onSaoDangChange(CEvent evt)
    {
        DataChangeEvent ev = evt.toEvent<DataChangeEvent>();
        if (ev.ChangeObj == "saodang")
        {
            SaoDangData data = (SaoDangData)ev.Data;

            if (!isshowtitle)
            {
                isshowtitle = true;
                uint city_id = data.Status.city;
                uint step_id = data.Status.step;
                transform.FindChild("Use").FindChild("LevelName").GetComponent<UILabel>().text = readTuituConfig((int)city_id, (int)step_id);
                transform.FindChild("ScrollPanel").GetComponent<UIDraggablePanel>().enabled = true;
            }
            //拿到剩余秒数
            mItem = data.Status.item;
            times = data.Times;
            this.LeftTime = data.LeftTime;
            this.mExploit = data.Status.exploit;
            if (data.Status.guaji)
            {
                isGuaJi = true;
                updateGuaJiUI();
                transform.FindChild("Sprites").FindChild("btnStart").FindChild("Label").GetComponent<UILabel>().text = "停止扫荡";
                transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_red";
                transform.FindChild("ScrollPanel").GetComponent<UIDraggablePanel>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Scans every city entry, then that city's steps, and returns the name of the step whose ids
    /// match; "无" is returned when no pair matches.
    /// </summary>
    private string readTuituConfig(int city_id, int stepM)
    {
        Dictionary<int, TuituConfig.TuituItem> dict = ConfigController.me.LoadConfig<TuituConfig>().tuituDict;
        int cityCount = dict.Count;
        foreach (TuituConfig.TuituItem item in dict.Values)
        {
            if (item.id == city_id)
            {

                foreach (TuituConfig.StepItem stepitem in item.stepList)
                {
                    if (stepitem.id == stepM)
                    {
                        Debug.Log("关卡名称:" + stepitem.name);
                        return stepitem.name;
                    }
                }
            }

        }
        return "无";

    }
    /// <summary>
    /// 更新挂机界面
    /// </summary>
    private void updateGuaJiUI()
    {
        // Reads times and LeftTime, so callers must set them first, as onSaoDangChange does before
        // calling.
        transform.FindChild("Use").FindChild("SaoInfo").FindChild("Count").GetComponent<UILabel>().text = times.ToString();
        //转换hms;
        transform.FindChild("Use").FindChild("SaoInfo").FindChild("Time").GetComponent<UILabel>().text = StrHelper.SecondTohms((double)LeftTime);

        transform.FindChild("Use").FindChild("SaoInfo").gameObject.SetActive(true);
        // Hides the cost labels and chat button while the auto-mode info is shown.
        showBingLiBingLiang(false);
    }

    /// <summary>
    /// Shows or hides the food and troop labels, the troop-cost label and the chat button as one
    /// group.
    /// </summary>
    private void showBingLiBingLiang(bool isShow)
    {
        transform.FindChild("Use").FindChild("BingLi").gameObject.SetActive(isShow);
        transform.FindChild("Use").FindChild("BingLiang").gameObject.SetActive(isShow);
        transform.FindChild("Use").FindChild("BingLiHao").gameObject.SetActive(isShow);
        transform.FindChild("Use").FindChild("btnChat").gameObject.SetActive(isShow);

    }

    /// <summary>
    /// Clears any existing wheel entries, then adds pooled number labels under ScrollTable.
    /// </summary>
    private void InitNumber()
    {
        if (ScrollTable.childCount > 0)
        {
            for (int i = 0; i < ScrollTable.childCount; i++)
            {
                Object.Destroy(ScrollTable.GetChild(i).gameObject);
            }
        }
        for (int i = 1; i < maxNumber; i++)
        {
            GameObject go = ObjPool.TransformOne(ScrollTable, UI.TueiTuNumberItem);
            go.GetComponent<UILabel>().text = i.ToString();
        }

        // Unsorted keeps creation order, so Reposition lays the labels out as 1, 2, 3 and so on.
        ScrollTable.GetComponent<UIGrid>().sorted = false;
        ScrollTable.GetComponent<UIGrid>().Reposition();

    }


    /// <summary>
    /// Parses the centred label into count. A zero greys and disables the start button, any other
    /// value enables it, and the resource query then sent can override that state when its ack
    /// arrives.
    /// </summary>
    private void OnDragFinished()
    {
        count = int.Parse(uiCenterOnChild.centeredObject.GetComponent<UILabel>().text);
        if (count == 0)
        {
            transform.FindChild("Sprites").FindChild("btnStart").GetComponent<BoxCollider>().enabled = false;
            transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
        }
        else
        {
            transform.FindChild("Sprites").FindChild("btnStart").GetComponent<BoxCollider>().enabled = true;
            transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
        }
        centObj = uiCenterOnChild.centeredObject;

        //update count;
        updateCount2();
    }
    /// <summary>
    /// add the ret string in textlist!
    /// </summary>
    /// <param name="evt"></param>
    private void onCleanOutProgressNtf(CEvent evt)
    {
        Debug.Log("进入clearoutProgressNtf");
        int ret = 1;
        string reason = string.Empty;
        NormalItemRecord item;
        string round;
        string str;
        string final = string.Empty;
        DataChangeEvent ev = evt.toEvent<DataChangeEvent>();
        if (ev.ChangeObj == "CleanOutProgressNtf")
        {
            CleanOutProgressNtf data = (CleanOutProgressNtf)ev.Data;
            if (data != null)
            {
                if (data.war_reason > 0)//win
                    ret = 1;
                else
                    ret = 2;
                if (data.stop_clean_out_reason != -331
                    && data.stop_clean_out_reason != 0)
                {
                    ret = 3;
                    reason = data.stop_clean_out_reason.ToString();
                }
                else
                {
                    foreach (CleanOutArmGetSet item1 in data.arms_get_set)
                    {
                        CardRecordObject card = MyCardConfig.me.Cards[(uint)item1.arm_id];
                        if (card != null)
                        {
                            reason += "[b77ba1]" + card.name + "[-]获得[c1d18a]" + item1.exploit
                                + "[-]功勋  ";
                        }
                        if (item1.item_id != 0)
                        {
                            Debug.Log("为空的id" + item1.item_id);
                            item = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[(uint)item1.item_id];
                            if (item != null)
                            {
                                reason = reason + " 消耗道具: [49d141]" + item.name + "[-]\n";
                            }
                        }
                        else
                        {
                            reason += " 消耗道具: [49d141]无[-]\n";
                        }
                    }
                }
                if (data.stop_clean_out_reason != 0)
                {
                    sendCleanOutReq(false);//stop the qingji
                }

                // The round line, reason, rewards and blank separators are appended in this order,
                // then the view scrolls to the bottom.
                round = data.cur_count.ToString();
                str = convertToString(data.item);
                final = createSaoDangState(ret);

                textList.Add("第[fffde3]" + round + "[-]轮扫荡        [f32412]" + final + "[-]");
                textList.Add(reason);
                textList.Add(string.Empty);
                textList.Add(str);
                textList.Add(string.Empty);
                autoScrollPos();
                isSaoDang = true;
            }
        }
    }

    /// <summary>
    /// Maps ret to NGUI colour-tagged text: 1 win, 2 loss, 3 stopped; any other value falls back to
    /// the win text.
    /// </summary>
    private string createSaoDangState(int state)
    {
        switch (state)
        {
            case 1:
                return "[d91306]胜利[-]";
            case 2:
                return "[d91306]失败[-]";
            case 3:
                return "[d91306]终止[-]";
            default:
                return "[d91306]胜利[-]";
        }
    }

    /// <summary>
    /// Builds a display label from the item type. All types except arm cards and items get an "x"
    /// count suffix and a newline; an unlisted type yields only that suffix. For example, e_gold
    /// with number 50 gives "金币x50\n". An e_item whose record lookup returns null gives an empty
    /// string.
    /// </summary>
    public string ItemToString(TeXiaoItem _item)
    {
        string str = string.Empty;
        if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_exp)
        {
            str = "声望";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_np)
        {
            str = "将魂";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_award_score)
        {
            str = "积分";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_award_zhangong)
        {
            str = "战功";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_food)
        {
            str = "兵粮";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_item)
        {
            NormalItemRecord rec = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[(uint)_item.id];
            if (rec != null)
            {
                str = "道具：" + rec.name;
                rec = null;
            }
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_min_xin)
        {
            // The minXins value looked up by item id is put before the text.
            str = PlayerSE.me.minXins[_item.id] + "民心";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_gold)
        {
            str = "金币";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_yuanbao)
        {
            str = "礼券";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_award_jingpo)
        {
            str = "精魄";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_arm_card)
        {
            CardRecordObject rec = MyCardConfig.me.Cards[(uint)_item.id];
            str = rec.name + "(卡)";
        }
        else if (_item.itemtype == TeXiaoItem.ITEM_TYPE.e_bingli)
        {
            str = "兵力值";
        }
        if (_item.itemtype != TeXiaoItem.ITEM_TYPE.e_arm_card && _item.itemtype != TeXiaoItem.ITEM_TYPE.e_item)
            str += "x" + _item.number + "\n";
        return str;
    }

    /// <summary>
    /// Concatenates JiangliItem.toString for each entry; an empty list gives an empty string.
    /// </summary>
    private string convertToString(List<TeXiaoItem> list)
    {
        string result = string.Empty;
        for (int i = 0; i < list.Count; i++)
        {
            result += new JiangliItem((int)list[i].itemtype, list[i].id, list[i].number).toString();
        }
        return result;
    }

    /// <summary>
    /// Reads the optional keys, and each cast requires the stored value to be of that exact type.
    /// It then sends a resource query for the default count. If a saved status exists and is not in
    /// auto mode, it renders the stopped layout from that status. The close callback is stored
    /// last.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("levelName"))
        {
            transform.FindChild("Use").FindChild("LevelName").GetComponent<UILabel>().text = (string)objects["levelName"];
        }

        if (objects.ContainsKey("step"))
        {
            stepID = (int)objects["step"];
        }

        if (objects.ContainsKey("totalBinLi"))
        {

            bingLi = (int)objects["totalBinLi"];
        }

        if (objects.ContainsKey("cityId"))
        {
            cityID = (int)objects["cityId"];
        }

        //默认1次发送，
        updateCount2();

        //发送请求。
        if (PlayerSE.me.zhenZhangStatus != null && PlayerSE.me.zhenZhangStatus.Status.guaji==false)
        {
            // The saved status is passed as event data, so it must be a SaoDangData instance for
            // the cast inside onSaoDangStop to succeed.
            DataChangeEvent evt = new DataChangeEvent(DataChangeEvent.SaoDangStop, PlayerSE.me.zhenZhangStatus, string.Empty);
            onSaoDangStop(evt);
        }


        if (objects.ContainsKey("callback"))
        {
            option = (TipOption)objects["callback"];
        }
    }
    /// <summary>
    /// sendcleanout
    /// </summary>
    /// <param name="bo"></param>
    private void sendCleanOutReq(bool bo)
    {

        Debug.Log("发送扫荡请求哦");
        Debug.Log(count + "  " + stepID);
        CleanOutReq req = new CleanOutReq();
        req.city_id = (int)PlayerSE.me.curcity;
        req.count = count;
        req.start = bo;
        req.step_id = stepID;
        Send(ProtocType.CleanOutReq, req);
    }

    private void onCleanOutAck(ReviceEvent evt)
    {
        Debug.Log("扫荡返回OK");
        CleanOutAck ack = evt.GetMsg<CleanOutAck>();
        int cityid = ack.city_id;
        int step_id = ack.step_id;

    }

    /// <summary>
    /// Sends a resource query for the current cityID, count and stepID; InitData and OnDragFinished
    /// both call it.
    /// </summary>
    private void updateCount2()
    {
        sendAskHasEnouhtResourceForSaoDangReq(cityID,count,stepID);
    }

    /// <summary>
    /// Sets every wheel label to black so that only the centred one can be highlighted afterwards.
    /// </summary>
    private void resetColor()
    {
        for (int i = 0; i < ScrollTable.childCount; i++)
        {
            ScrollTable.GetChild(i).GetComponent<UILabel>().color = Color.black;
        }
    }

    /// <summary>
    /// Integer formula that also stores the result in xihaoBinLi: bingLi 20000 gives
    /// 20000*5000/40000 + 500 = 3000, and bingLi 0 gives 500. The product is an int, so bingLi
    /// above 429496 overflows.
    /// </summary>
    private int calBingLi()
    {
        Debug.Log("总分力" + bingLi);
        return xihaoBinLi = bingLi * 5000 / (bingLi + 20000) + 500;
    }

    /// <summary>
    /// Dispatches on the clicked object's name: btnQuit, btnStart or btnChat.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);

                // In auto mode the close goes through a confirmation whose yes handler, onYes2,
                // stops the sweep first.
                if (isGuaJi)
                {
                    YesOrNo("确定", "关闭页面将停止扫荡，是否继续?", onYes2, null, null, null);
                }
                else
                {
                    if (option != null)
                    {
                        // The stored callback receives "close" before the panel closes.
                        option.AddParam("close");
                        option.Run();
                        Close();
                    }
                    else
                    {
                        Close();
                        
                    }
                }
                

                break;
            case "btnStart":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The log is cleared and springs to the top on both start and stop clicks.
                textList.Clear();
                SpringPanel.Begin(transform.FindChild("Panel").gameObject, new Vector3(0, 0), 8f);
                // The button's own label text holds the running state, so the start and stop paths
                // depend on every place that sets it.
                if (evt.Targert.transform.FindChild("Label").GetComponent<UILabel>().text == "开始扫荡")
                {
                    if (PlayerSE.me.food >= lianChao)//当前粮草值大于连炒事倍威。允许发送请求
                    {
                        transform.FindChild("Sprites").FindChild("btnStart").FindChild("Label").GetComponent<UILabel>().text = "停止扫荡";
                        transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_red";
                        sendCleanOutReq(true);
                    }
                    else
                    {
                        Debug.Log("粮草不足");
                    }

                }
                else
                {
                    YesOrNo("确定", "确定要停止扫荡吗?", onYes, null, null, null);
                }
                break;
            case "btnChat":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Debug.Log("进入好友面板");
                // Opens the chat UI on the top layer and tells it the sweep panel is the caller.
                UIShow(UI.ChatUI).MiniLoader().SetParent(UILayer.top).Params("isSaoDang", "true").dEvent();
                break;

        }
    }

    /// <summary>
    /// Confirmed stop: resets the button and sends a stop request, but keeps the panel open.
    /// </summary>
    private void onYes(List<object> Params)
    {
        transform.FindChild("Sprites").FindChild("btnStart").FindChild("Label").GetComponent<UILabel>().text = "开始扫荡";
        transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
        sendCleanOutReq(false);
    }
    /// <summary>
    /// Confirmed close during auto mode: resets the button and sends stop before closing.
    /// </summary>
    private void onYes2(List<object> Params)
    {
        transform.FindChild("Sprites").FindChild("btnStart").FindChild("Label").GetComponent<UILabel>().text = "开始扫荡";
        transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
        sendCleanOutReq(false);
        // The callback option, when one was passed in, is run before the panel closes.
        if (option != null)
        {
            option.AddParam("close");
            option.Run();
            Close();
        }
        else
        {
            Close();
        }
    }


    /// <summary>
    /// Once the log label grows past 180 pixels, it springs the panel up by the excess so the
    /// newest lines stay visible; a height of 300 gives a target y of 120.
    /// </summary>
    void autoScrollPos()
    {
        UILabel label = textList.transform.FindChild("Label").GetComponent<UILabel>();
        float y = label.height;
        if (y > 180f)
        {
            y -= 180;
            SpringPanel.Begin(transform.FindChild("Panel").gameObject, new Vector3(0f, y), 8f);
        }
    }
    /// <summary>
    /// 使用clipRange 以及localPos 向右下移动
    /// </summary>
    /// <param name="x">pixels</param>
    /// <param name="y">pixels</param>
    public void PagePostion(int x, int y)
    {
        // The clip range moves by (x, y) while the panel moves by (-x, -y); for x = 10, clip x
        // rises by 10 and position x falls by 10, both measured from the saved baseline.
        Vector4 new_clipRange = oldclipRange;
        new_clipRange.x = oldclipRange.x + x;
        new_clipRange.y = oldclipRange.y + y;
        pagePanel.clipRange = new_clipRange;
        Vector3 new_localPos = localPostion;
        new_localPos.x = new_localPos.x - x;
        new_localPos.y = new_localPos.y - y;
        pagePanel.transform.localPosition = new_localPos;
    }

    /// <summary>
    /// Builds the query from its arguments rather than the fields, so callers choose the values.
    /// </summary>
    private void sendAskHasEnouhtResourceForSaoDangReq(int _city_id,int _count,int _step_id)
    {
        AskHasEnouhtResourceForSaoDangReq req = new AskHasEnouhtResourceForSaoDangReq();
        req.city_id = _city_id;
        req.count = _count;
        req.step_id = _step_id;
        Debug.Log("发送Cityid" + _city_id + "次数" + _count + "关卡" + _step_id);
        Send(ProtocType.AskHasEnouhtResourceForSaoDangReq, req);
    }

    /// <summary>
    /// Writes the needed food and troops, then for error code -32 replaces the food text and for
    /// -654 the troop text. The later steps read these label texts back as state: either
    /// replacement text colours the centred wheel label red and disables start, otherwise it is
    /// black and start is enabled. Other non-zero codes keep the numbers and leave start enabled.
    /// </summary>
    private void onAskHasEnouhtResourceForSaoDangAck(ReviceEvent evt)
    {
        AskHasEnouhtResourceForSaoDangAck ack = evt.GetMsg<AskHasEnouhtResourceForSaoDangAck>();
        Debug.Log("ErrorCode" + ack.errorCode);
        int needBingLi = ack.needBingLi, needFood = ack.needFood;
        Debug.Log("需要兵力" + needBingLi + "需要粮草" + needFood);
        transform.FindChild("Use").FindChild("BingLiang").GetComponent<UILabel>().text = needFood.ToString();
        transform.FindChild("Use").FindChild("BingLi").GetComponent<UILabel>().text = needBingLi.ToString();
        if (ack.errorCode == 0)
        {
            transform.FindChild("Use").FindChild("BingLiang").GetComponent<UILabel>().text = needFood.ToString();
            transform.FindChild("Use").FindChild("BingLi").GetComponent<UILabel>().text = needBingLi.ToString();
            
        }
        else if (ack.errorCode == -32)
        {
            transform.FindChild("Use").FindChild("BingLiang").GetComponent<UILabel>().text = "粮草不足";
        }
        else if (ack.errorCode == -654)
        {
            transform.FindChild("Use").FindChild("BingLi").GetComponent<UILabel>().text = "兵力不足";
        }
        // The label texts just written decide the button state here, so this check must follow the
        // code branches above.
        if (transform.FindChild("Use").FindChild("BingLiang").GetComponent<UILabel>().text == "粮草不足" || transform.FindChild("Use").FindChild("BingLi").GetComponent<UILabel>().text == "兵力不足")
        {
            if (centObj != null)
            {
                resetColor();
                centObj.GetComponent<UILabel>().color = Color.red;
            }
            transform.FindChild("Sprites").FindChild("btnStart").GetComponent<BoxCollider>().enabled = false;
            transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
        }
        else
        {
            if (centObj != null)
            {
                resetColor();
                centObj.GetComponent<UILabel>().color = Color.black;
            }
            transform.FindChild("Sprites").FindChild("btnStart").GetComponent<BoxCollider>().enabled = true;
            transform.FindChild("Sprites").FindChild("btnStart").FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
        }

        // Each cost label is coloured red only when it shows its shortage text, otherwise white.
        UILabel bingliangLabel = transform.FindChild("Use").FindChild("BingLiang").GetComponent<UILabel>();
        UILabel bingliLabel = transform.FindChild("Use").FindChild("BingLi").GetComponent<UILabel>();
        if (bingliangLabel.text == "粮草不足")
        {
            bingliangLabel.color = Color.red;
        }
        else
        {
            bingliangLabel.color = Color.white;
        }

        if (bingliLabel.text == "兵力不足")
        {
            bingliLabel.color = Color.red;
        }
        else
        {
            bingliLabel.color = Color.white;
        }
    }
}

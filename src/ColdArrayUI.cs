/*
 * Shows a collapsible panel of timer rows: buidlength build rows followed by the WeiTuo row, the
 * ShiLian row and the ZhengShou row, which makes seven rows once ReDrawList sets buidlength to 4.
 * ReDrawList creates and labels the rows, and Update runs it again whenever the player's VIP level
 * changes. onQueueChange overwrites labels with countdowns from each "queue" data event, and
 * onCDClear puts single categories back to their idle text. Every handler addresses rows by fixed
 * index, so the row order set in ReDrawList must stay in step with all of them.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;
public class ColdArrayUI : BaseView
{
    /// <summary>
    /// Parent of the row objects, found at Panel/Table; its UIGrid lays the rows out after each
    /// redraw.
    /// </summary>
    private Transform ItemList;
    private List<GameObject> ItemObjects=new List<GameObject>();//数据组
    /// <summary>
    /// VIP level at the last redraw; Update compares it with the live level to decide when to call
    /// ReDrawList.
    /// </summary>
    private uint localVip;
    private List<prgChangeData> changes;
    private bool isShow=true;
    /// <summary>
    /// Count of build rows, and every other row index is derived from it. It starts at 2, but
    /// ReDrawList sets it to 4 before any listener is registered.
    /// </summary>
    private int buidlength=2;
    private object _lock = new object();
    /// <summary>
    /// Latest zhenshou, shilian and move entries from the last "queue" event. They are reset to
    /// null first, so a null after the loop means that category had no entry and its row falls back
    /// to idle text.
    /// </summary>
    private prgChangeData zhenshou; 
    private prgChangeData shilian; 
    private prgChangeData move;
    /// <summary>
    /// Build entries from the last "queue" event, finished ones included; its count marks where the
    /// idle build rows begin.
    /// </summary>
    private List<prgChangeData> buildChange = new List<prgChangeData>();
    /// <summary>
    /// Update switches this button's TweenColor flash on while at least one build row is idle.
    /// </summary>
    private GameObject HuiArrowBtn;
    public ColdArrayUI()
    {

    }
    /// <summary>
    /// Draws the rows before registering the listeners, so buidlength is 4 and all seven rows exist
    /// before any handler indexes ItemObjects.
    /// </summary>
    public override void onRegister()
    {
         HuiArrowBtn= transform.FindChild("HuiArrow").gameObject;
        ItemList = transform.FindChild("Panel").FindChild("Table");
        localVip = PlayerSE.me.vipLevel;
        ReDrawList();
        addEventListener(DataChangeEvent.CDChange, onQueueChange);
        addEventListener(DataChangeEvent.CDClear, onCDClear);//清空队列信息
        addEventListener (RenWuEvent._countChange,onWeiTuoCoutChange);//委托次数更新
    }
    /// <summary>
    /// Rewrites only the text of the WeiTuo row when the count event fires and leaves its colour as
    /// it is.
    /// </summary>
    private void onWeiTuoCoutChange(CEvent evt){
        // Looks the row up by the name "WeiTuo" that ReDrawList gives it; onQueueChange keeps
        // that name on a "move" entry, so this lookup still finds it.
        UILabel lable = ItemList.FindChild("WeiTuo").FindChild("Label").GetComponent<UILabel>();
        if(lable!=null){
            lable.text="今日委托次数 "+TaskSE.me.curWeiTuoCount+"/"+TaskSE.me.weiTuoTotal;
        }
    }
    /// <summary>
    /// 清除队列
    /// </summary>
    /// <param name="evt"></param>
    private void onCDClear(CEvent evt)
    {
        // Each ChangeObj value resets its own row or rows to green idle text; any other value
        // changes nothing.
        DataChangeEvent DCevent = evt.toEvent<DataChangeEvent>();
        if (DCevent.ChangeObj == "shilian")
        {
            ItemObjects[buidlength+1].transform.FindChild("Label").GetComponent<UILabel>().text = "试炼队列等待中 " + CdSE.me.curExerciseCount + "/" + CdSE.me.maxExerciseCount;
            ItemObjects[buidlength+1].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
        }
        if (DCevent.ChangeObj == "build")
        {
            // Resets every build row, then locks row 2 again below VIP 3 and row 3 below VIP 5,
            // the same rule ReDrawList applies. At VIP 4, for example, rows 0 to 2 read as idle
            // and row 3 shows the VIP5 notice.
            for (int i = 0; i < buidlength; i++)
            {
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "建筑队列等待中";
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
                if (i == 2 && PlayerSE.me.vipLevel < 3)
                {
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color =new Color32((byte)207, (byte)148, (byte)240, 255);
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "VIP3开启建筑队列";
                }
                if (i == 3 && PlayerSE.me.vipLevel < 5)
                {
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color =new Color32((byte)195, (byte)120, (byte)238, 255);
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "VIP5开启建筑队列";
                }
            }

        }
        if (DCevent.ChangeObj == "zhengshou")
        {
            ItemObjects[buidlength+2].transform.FindChild("Label").GetComponent<UILabel>().text = "征收队列等待中 " + CdSE.me.curZhenShouCount + "/" + CdSE.me.maxZhenShouCount;
            ItemObjects[buidlength + 2].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
        }
        if (DCevent.ChangeObj == "move")
        {
            // The idle text of the move category is the WeiTuo count, not a waiting message.
            ItemObjects[buidlength].transform.FindChild("Label").GetComponent<UILabel>().text = "今日委托次数 " + TaskSE.me.curWeiTuoCount + "/" + TaskSE.me.weiTuoTotal; 
            ItemObjects[buidlength].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
        }
    }
    /// <summary>
    /// 重绘基本结构
    /// </summary>
    private void ReDrawList()
    {
        ObjPool.ReturnCollect("ColdItem", ItemList);
        //创建数据组
        buidlength = 4;
        // Creates rows only for indices that are still missing, so a redraw after a VIP change
        // reuses the existing objects and the list stops at buidlength + 3, which is 7 rows.
        for (int i = 0; i < buidlength + 3; i++)
        {
            if (ItemObjects.Count <= i)
            {
                GameObject temp = ObjPool.TransformOne(ItemList, UI.ColdItem);
                ItemObjects.Add(temp);
            }
        }
        // Each row gets an icon, idle text, a colour and a GameObject name; onWeiTuoCoutChange
        // finds its row by the name "WeiTuo", so changing these names changes what that lookup
        // finds.
        for (int i = 0; i < ItemObjects.Count; i++)
        {
            if (i < buidlength) //建筑队列（默认2建筑，vipLevel==3时3个,vipLevel==5时4个）
            {
                ItemObjects[i].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "ic_jianzao";
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "建筑队列等待中";
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
                ItemObjects[i].transform.name = "build";
                // Locked build slots are row 2 below VIP 3 and row 3 below VIP 5; a locked row is
                // renamed "VIP3" or "VIP5" and shows a purple notice. At VIP 2, for example, rows
                // 0 and 1 are open and rows 2 and 3 are both locked.
                if (i == 2 && PlayerSE.me.vipLevel < 3)
                {
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = new Color32((byte)207, (byte)148, (byte)240, 255);
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "VIP3开启建筑队列";
                    ItemObjects[i].transform.name = "VIP3";
                }
                if (i == 3 && PlayerSE.me.vipLevel < 5)
                {
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = new Color32((byte)195, (byte)120, (byte)238, 255);
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "VIP5开启建筑队列";
                    ItemObjects[i].transform.name = "VIP5";
                }
            }
            if (i == buidlength)
            {
                ItemObjects[i].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "ic_yidongtu";
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "今日委托次数 "+TaskSE.me.curWeiTuoCount+"/"+TaskSE.me.weiTuoTotal;
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
                ItemObjects[i].transform.name = "WeiTuo";
            }
            if (i == buidlength + 1)
            {
                ItemObjects[i].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "ic_shilian_b";
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "试炼队列等待中 " + CdSE.me.curExerciseCount + "/" + CdSE.me.maxExerciseCount;
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
                ItemObjects[i].transform.name = "ShiLian";
            }
            if (i == buidlength + 2)
            {
                ItemObjects[i].transform.FindChild("icon").GetComponent<UISprite>().spriteName = "ic_jinbi";
                // Only the ZhengShou row changes its icon's scale, width and x position; the other
                // rows keep the icon layout of the prefab.
                ItemObjects[i].transform.FindChild("icon").GetComponent<UISprite>().transform.localScale=Vector3.one;
                ItemObjects[i].transform.FindChild("icon").GetComponent<UISprite>().width=30;
                ItemObjects[i].transform.FindChild("icon").localPosition = new Vector3(283, ItemObjects[i].transform.FindChild("icon").localPosition.y, ItemObjects[i].transform.FindChild("icon").localPosition.z);
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "征收队列等待中 " + CdSE.me.curZhenShouCount + "/" + CdSE.me.maxZhenShouCount;
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
                ItemObjects[i].transform.name = "ZhengShou";
            }
        }
        // Lays the grid out again once the rows are configured, because new rows may have just
        // been added.
        ItemList.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// 队列数据监听  主监听
    /// </summary>
    /// <param name="evt"></param>
    private void onQueueChange(CEvent evt)
    {
        DataChangeEvent DCevent = evt.toEvent<DataChangeEvent>();
        // flag goes up once per entry whatever its type, so it always equals the entry's position
        // in changes, and a build entry is drawn into the row with that same index.
        int flag=0; 
        // Only "queue" events are handled; any other ChangeObj leaves the rows as they are.
        if (DCevent.ChangeObj.ToString()=="queue")
        {
            
            buildChange.Clear();

            // Clearing the trackers and buildChange first lets the passes after the loop tell
            // which categories were missing from this update.
            this.zhenshou = shilian = move = null;
            changes = (List<prgChangeData>)DCevent.Data;
            //生成列表数据
            for (int i = 0; i < changes.Count; i++)
            {
                switch (changes[i].name)
                {
                    case "build":
                        // A build entry at position 4 or later has no row to go into and aborts
                        // the whole update with an exception, so the event list must begin with
                        // its build entries.
                        if (flag >= buidlength)
                           throw new System.Exception("更新建筑队列异常");
                        ItemObjects[flag].name = "build" + i;
                        prgChangeData pcd = changes[i];
                        buildChange.Add(pcd);
                        BuildCDObj DataObj = (BuildCDObj)pcd.Data;
                        // The remaining seconds are shown in red through StrHelper.SecondTohms. A
                        // value of zero or less shows the idle text in green instead, and the
                        // entry still counts toward buildChange.
                        ItemObjects[flag].transform.FindChild("Label").GetComponent<UILabel>().text = StrHelper.SecondTohms(changes[i].current);
                        ItemObjects[flag].transform.FindChild("Label").GetComponent<UILabel>().color = Color.red;
                        if (changes[i].current <= 0)
                        {
                            ItemObjects[flag].transform.FindChild("Label").GetComponent<UILabel>().text = "建筑队列等待中";
                            ItemObjects[flag].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
                        }
                            break;
                    case "zhenshou":
                        // zhenshou, shilian and move entries each have one fixed row, whatever
                        // their position in the list; if a category appears twice, the text and
                        // tracker of the later entry win.
                        ItemObjects[buidlength + 2].name = "zhenshou" + i;
                        ItemObjects[buidlength + 2].transform.FindChild("Label").GetComponent<UILabel>().text = StrHelper.SecondTohms(changes[i].current);
                        ItemObjects[flag].transform.FindChild("Label").GetComponent<UILabel>().color = Color.red;
                        if (changes[i].current <= 0)
                        {
                            ItemObjects[buidlength + 2].transform.FindChild("Label").GetComponent<UILabel>().text = "征收队列等待中 " + CdSE.me.curZhenShouCount + "/" + CdSE.me.maxZhenShouCount;
                        }
                        zhenshou = changes[i];
                            break;
                    case "shilian":
                        ItemObjects[buidlength + 1].name = "shilian" + i;
                        ItemObjects[buidlength + 1].transform.FindChild("Label").GetComponent<UILabel>().text = StrHelper.SecondTohms(changes[i].current);
                        ItemObjects[flag].transform.FindChild("Label").GetComponent<UILabel>().color = Color.red;
                        if (changes[i].current <= 0)
                        {
                            ItemObjects[buidlength + 1].transform.FindChild("Label").GetComponent<UILabel>().text = "试炼队列等待中 " + CdSE.me.curExerciseCount + "/" + CdSE.me.maxExerciseCount;
                        }
                        shilian = changes[i];
                            break;
                    case "move":
                        ItemObjects[buidlength].name = "WeiTuo";
                        ItemObjects[buidlength].transform.FindChild("Label").GetComponent<UILabel>().text = StrHelper.SecondTohms(changes[i].current);
                        ItemObjects[flag].transform.FindChild("Label").GetComponent<UILabel>().color = Color.red;
                        if (changes[i].current <= 0)
                        {
                            ItemObjects[buidlength].transform.FindChild("Label").GetComponent<UILabel>().text = "今日委托次数 "+TaskSE.me.curWeiTuoCount+"/"+TaskSE.me.weiTuoTotal;
                        }
                        move = changes[i];
                            break;
                }
                flag++;
            }
            // Resets build rows from buildChange.Count upward, which lines up with the filled rows
            // only when the build entries lead the list. With two build entries, for example, rows
            // 0 and 1 show timers and rows 2 and 3 are reset here with the VIP locks applied
            // again. The trailing space in this idle text is removed by Trim in Update before the
            // comparison.
            for (int i = buildChange.Count; i < buidlength; i++)
            {
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "建筑队列等待中 ";
                ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
                if (i == 2 && PlayerSE.me.vipLevel < 3)
                {
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = new Color32((byte)207, (byte)148, (byte)240, 255);
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "VIP3开启建筑队列";
                }
                if (i == 3 && PlayerSE.me.vipLevel < 5)
                {
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().color = new Color32((byte)195, (byte)120, (byte)238, 255);
                    ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text = "VIP5开启建筑队列";
                }
            }
            // A category with no entry in this update goes back to its idle text in green.
            if (zhenshou == null)
            {
                ItemObjects[buidlength + 2].transform.FindChild("Label").GetComponent<UILabel>().text = "征收队列等待中 " + CdSE.me.curZhenShouCount + "/" + CdSE.me.maxZhenShouCount;
                ItemObjects[buidlength + 2].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
            }
            if (shilian == null)
            {
                ItemObjects[buidlength + 1].transform.FindChild("Label").GetComponent<UILabel>().text = "试炼队列等待中 " + CdSE.me.curExerciseCount + "/" + CdSE.me.maxExerciseCount;
                ItemObjects[buidlength + 1].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
            }
            if (move == null)
            {
                ItemObjects[buidlength].transform.FindChild("Label").GetComponent<UILabel>().text = "今日委托次数 "+TaskSE.me.curWeiTuoCount+"/"+TaskSE.me.weiTuoTotal;
                ItemObjects[buidlength].transform.FindChild("Label").GetComponent<UILabel>().color = Color.green;
            }
        }
    }
    /// <summary>
    /// Runs every frame. A change in VIP level triggers a full redraw, and then the first four
    /// rows, matching buidlength of 4, are checked for the trimmed idle build text. Rows that show
    /// a countdown or a VIP lock notice do not count, so the arrow flashes only while a build slot
    /// is free.
    /// </summary>
    void Update()
    {
        if (localVip != PlayerSE.me.vipLevel)
        {
            localVip = PlayerSE.me.vipLevel;
            ReDrawList();
        }
        if (ItemObjects.Count > 0)
        {
            int num=0;
            for(int i=0;i<=3;i++){
                string str = (ItemObjects[i].transform.FindChild("Label").GetComponent<UILabel>().text).Trim();
                if (str == "建筑队列等待中")
                {
                    num++;
                }
            }
            if (num>0)
            {
                this.HuiArrowBtn.GetComponent<TweenColor>().enabled = true;
            }
            else
            {
                this.HuiArrowBtn.GetComponent<TweenColor>().enabled = false;
                // Turning the tween off leaves the sprite at whatever colour it had reached, so
                // the colour is set back to white.
                this.HuiArrowBtn.GetComponent<UISprite>().color = Color.white;
            }

        }
    }
    /// <summary>
    /// 界面点击事件
    /// </summary>
    /// <param name="evt"></param>
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "bg"://点击tap弹窗
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Collapses the panel before opening the CdUI window.
                restPanel();
                UIShow(UI.CdUI).MiniLoader().dEvent();
                break;
            case "BtnArrow"://点击收缩按钮
                // The arrow button only plays the click sound here.
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                break;
            default:
                break;
        }
    }
    public void restPanel()
    {
        // Disabling the background collider afterwards means a tap on bg no longer reaches
        // UI_OnClick while the panel is collapsed.
        transform.localPosition=new Vector3(220-0, transform.localPosition.y, transform.localPosition.z);//0表示把界面收回去
        transform.FindChild("ColdBg").FindChild("bg").GetComponent<BoxCollider>().enabled = false;
        transform.FindChild("HuiArrow").localScale=Vector3.one;
        transform.FindChild("Title").gameObject.SetActive(false);
        // Clears isShow on the MainUI found on the "zhujiemian" object, and only if that object
        // has the component.
        MainUI MainUICs = GameObject.Find("zhujiemian").GetComponent<MainUI>();
        if (MainUICs!=null)
        {
            MainUICs.isShow = false;
        }
    }
}

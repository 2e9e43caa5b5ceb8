/*
 * Fills the status panel with five rows per side, one per unit. onRegister binds the rows and the
 * two player-name labels, then hides the rows. TopBings and BottomBings write stats, HP and held
 * item into the rows and hook HpChange the first time each side is assigned. onHpChange redraws
 * both sides from the cached lists, and Clear unhooks and resets them. Any click hides the panel
 * and calls fightUI.onPasue.
 */
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc.tableconfig;
using pEntitys.Config;
using protoc.gameproto;

public class FightStatus : BaseView 
{
    public FightUI fightUI;

    List<FightStatuItem> topstatus = new List<FightStatuItem>();
    List<FightStatuItem> bottomstatus = new List<FightStatuItem>();

    /// <summary>
    /// Every click does the same thing, whatever was clicked.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        Visable = false;
        fightUI.onPasue();
    }


    List<BaseBing> bottom;
    public List<BaseBing> BottomBings
    {
        // Only the first five units get rows; with three units, rows 0 to 2 are filled and rows 3
        // and 4 hidden. Listeners are added only while bottom is null, so the reassignment from
        // onHpChange does not register them twice.
        set
        {
            for (int i = 0; i < 5; i++)
            {
                if (i >= value.Count)
                {
                    bottomstatus[i].Visable = false;
                    continue;
                }

                if (bottom == null)
                    value[i].addViewEventListener(FightEvent.HpChange, onHpChange);
                bottomstatus[i].Visable = true;
                bottomstatus[i].labWu.text = value[i].Arm.wu.ToString();
                bottomstatus[i].labFang.text = value[i].Arm.fang.ToString();
                bottomstatus[i].labMin.text = value[i].Arm.minjie.ToString();
                bottomstatus[i].labZhi.text = value[i].Arm.zhi.ToString();
                bottomstatus[i].labRen.text = value[i].Arm.ren.ToString();
                // Units with sf是否帅 set get the [帅] prefix before the card name.
                if (value[i].sf是否帅)
                {
                    bottomstatus[i].labName.text =  "[帅]"+value[i].Arm.Card().name;
                }
                else
                {
                    bottomstatus[i].labName.text = value[i].Arm.Card().name;
                }
                bottomstatus[i].labBingLi.text = value[i].HP.ToString()+"/"+value[i].MaxHP.ToString();
                // The float cast makes this a fractional ratio: HP 30 of MaxHP 120 gives 0.25.
                bottomstatus[i].Slider.sliderValue =(float) value[i].HP / value[i].MaxHP;

                // keep_item 0 shows 无; any other value is looked up in ItemConfig's
                // NormalItemRecords to show the item's name.
                if (value[i].Arm.keep_item != 0)
                {
                    NormalItemRecord normalitem = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[value[i].Arm.keep_item];
                    bottomstatus[i].labItem.text = normalitem.name;
                }
                else {
                    bottomstatus[i].labItem.text = "无";
                }
            }
            bottom = value;
        }
    }


    List<BaseBing> top;
    public List<BaseBing> TopBings
    {
        // Same as BottomBings but for the top rows, with top deciding whether listeners are added.
        set
        {
            for (int i = 0; i < 5; i++)
            {

                 if (i >= value.Count)
                {
                    topstatus[i].Visable = false;
                    continue;
                }
                if (top == null)
                    value[i].addViewEventListener(FightEvent.HpChange, onHpChange);
                topstatus[i].Visable = true;
                topstatus[i].labWu.text = value[i].Arm.wu.ToString();
                topstatus[i].labFang.text = value[i].Arm.fang.ToString();
                topstatus[i].labMin.text = value[i].Arm.minjie.ToString();
                topstatus[i].labZhi.text = value[i].Arm.zhi.ToString();
                topstatus[i].labRen.text = value[i].Arm.ren.ToString();
                if (value[i].sf是否帅)
                {
                    topstatus[i].labName.text = "[帅]" + value[i].Arm.Card().name;
                }
                else
                {
                    topstatus[i].labName.text = value[i].Arm.Card().name;
                }
                topstatus[i].labBingLi.text = value[i].HP.ToString() + "/" + value[i].MaxHP.ToString();
                topstatus[i].Slider.sliderValue = (float)value[i].HP / value[i].MaxHP;

                if (value[i].Arm.keep_item != 0)
                {
                    NormalItemRecord normalitem = ConfigController.me.LoadConfig<ItemConfig>().NormalItemRecords[value[i].Arm.keep_item];
                    topstatus[i].labItem.text = normalitem.name;
                }
                else
                {
                    topstatus[i].labItem.text = "无";
                }
            }
            top = value;
        }
    }

    /// <summary>
    /// Redraws both sides from the cached lists, so both setters must have run before any HpChange
    /// fires.
    /// </summary>
    private void onHpChange(CEvent e)
    {
        BottomBings = bottom;
        TopBings = top;
    }
    
    public override void onRegister()
    {
        base.onRegister();
        // Each of the five slots under topStatus and bottomStatus gets a FightStatuItem, added
        // when the scene object lacks one, then bound and hidden, so list indexes match the child
        // names 0 to 4.
        for(int i=0;i<5;i++){
            var obj = this.transform.FindChild("topStatus").FindChild(i.ToString());
            var statu = obj.GetComponent<FightStatuItem>();
            if (statu == null)
            {
                statu = obj.gameObject.AddComponent<FightStatuItem>();
            }
            statu.Bind();
            statu.Visable = false;
            topstatus.Add(statu);
             obj = this.transform.FindChild("bottomStatus").FindChild(i.ToString());
             statu = obj.GetComponent<FightStatuItem>();
            if (statu == null)
            {
                statu = obj.gameObject.AddComponent<FightStatuItem>();
            }
            statu.Bind();
            statu.Visable = false;
            bottomstatus.Add(statu);
        }

        leftPlayerName = this.transform.FindChild("labName").GetComponent<UILabel>();
        rightPlayerName= this.transform.FindChild("labName2").GetComponent<UILabel>();
    }

    /// <summary>
    /// Nulling the lists makes the next assignment hook listeners again; both sides must have been
    /// assigned before this runs.
    /// </summary>
    internal void Clear()
    {
        foreach(BaseBing bing in top)
        {
            bing.removeEvent(FightEvent.HpChange, onHpChange);
        }
        foreach (BaseBing bing in bottom)
        {
            bing.removeEvent(FightEvent.HpChange, onHpChange);
        }
        bottom = null;
        top = null;
    }

    UILabel leftPlayerName;
    UILabel rightPlayerName;
    public string LeftPlayerName
    {
        set
        {
            this.leftPlayerName.text = value;
        }
    }

    public string RightPlayerName
    {
        set
        {
            this.rightPlayerName.text = value;
        }
    }
}

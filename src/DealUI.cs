/*
 * Hosts the three trade tabs (market, sell, finished) and switches between them. onRegister links
 * each tab button to a child window. It adds MarketPanel, SellPanel and FinishPanel as components
 * on this same object, sharing this view's Record, and registers them. A TabHelper then drives
 * onTabChanged. Clicks other than help are passed to all three panels.
 */
using UnityEngine;
using NbLab.U3D.Event;

public class DealUI : BaseView
{  
    TabHelper menuHelper;
    GameObject[] tabObjects;
    GameObject[] subWin;
    int tabIndex;

    MarketPanel mp;
    SellPanel sp;
    FinishPanel fp;

    public override void onRegister()
    {
        base.onRegister();
        //选项卡的链接
        tabObjects = new GameObject[3];
        tabObjects[0] = transform.FindChild("Table").FindChild("btnMarket").gameObject;
        tabObjects[1] = transform.FindChild("Table").FindChild("btnSell").gameObject;
        tabObjects[2] = transform.FindChild("Table").FindChild("btnFinish").gameObject;
        subWin = new GameObject[3];
        subWin[0] = transform.FindChild("Market").gameObject;
        subWin[1] = transform.FindChild("Sell").gameObject;
        subWin[2] = transform.FindChild("Finish").gameObject;
        
        //子面板的创建
        mp = gameObject.AddComponent<MarketPanel>();
        mp.Record = this.Record;
        mp.onRegister();
        sp = gameObject.AddComponent<SellPanel>();
        sp.Record = this.Record;
        sp.onRegister();
        fp = gameObject.AddComponent<FinishPanel>();
        fp.Record = this.Record;
        fp.onRegister();

        //为选项卡添加帮助类
        menuHelper = this.CreateHelper<TabHelper>(gameObject);
        menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        menuHelper.Enabled = true;
        menuHelper.objects = tabObjects;
        menuHelper.SelectIndex = 0;
    }

    //子窗口的切换
    void onTabChanged(CEvent evt)
    {
        // When sf是否可点击(2) is false, the tab change is ignored and the panels and windows stay as
        // they were.
        if (!sf是否可点击(2))
            return;
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        // Each branch enables one panel, tears down the other two panels' page helpers, resets the
        // chosen panel and dispatches its show event; FinishPanel answers FinishShow by requesting
        // data.
        if (tabIndex == 0)      //子窗口切换方法
        {
            mp.enabled = true;
            sp.enabled = false;
            fp.enabled = false;
            sp.pageHepler.OnDestroy();
            fp.pageHepler.OnDestroy();
            mp.ReSetWindow();
            dEvent(DealEvent.MarketShow());
        }
        else if (tabIndex == 1)
        {
            mp.enabled = false;
            sp.enabled = true;
            fp.enabled = false;
            mp.pageHepler.OnDestroy();
            fp.pageHepler.OnDestroy();
            sp.ReSetWindows();
            dEvent(DealEvent.SellShow());
        }
        else if (tabIndex == 2)
        {
            mp.enabled = false;
            sp.enabled = false;
            fp.enabled = true;
            mp.pageHepler.OnDestroy();
            sp.pageHepler.OnDestroy();
            fp.pageHepler.transform.GetComponent<PageHepler>().enabled = true;
            fp.ReSetWindows();
            dEvent(DealEvent.FinishShow());
        }
        
        // The loop uses tabObjects.Length for subWin too, so both arrays must be the same length;
        // a tabIndex outside 0 to 2 hides every window.
        for (int i = 0; i < tabObjects.Length; i++)
        {
            subWin[i].SetActive(i == tabIndex);
            tabChangeState(tabObjects[i], i == tabIndex);
        }
    }
    void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            // The selected tab loses its collider so it cannot be clicked again, and the other
            // tabs regain theirs.
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_light";
        }
        else
        {   
            obj.GetComponent<BoxCollider>().enabled = true;   
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
        }           
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "BtnHelp":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // This view's object is pushed onto the AppContext stack before the help UI is
                // opened with this window's name.
                AppContext.me.PushObj(this.gameObject);
                UIShow(UI.HelpUI).Params("winname",UI.JiaoYiUI).MiniLoader().SetParent(UILayer.top).dEvent();
                break;
            // The three panels sit on this object beside this view; their clicks go on to them.
            default:
                mp.UI_OnClick(evt);
                sp.UI_OnClick(evt);
                fp.UI_OnClick(evt);
                break;
        }
    }
}

/*
 * Drives an activity panel with two tabs. One tab shows a paged list of activities, each with a
 * title and a description on the right. The other tab holds a slot-machine button with a badge
 * showing the draws left. onRegister looks up children by fixed paths, configures a PageHepler for
 * the list and a TabHelper for the two tab buttons, and subscribes to network and local events.
 * When SetAllActivtyList fires, the list is filled from ActivitySE.me.AllActivityList, and Update
 * counts down a few frames before wrapping the created items in a second TabHelper, so that
 * picking an item loads its text.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;

/// <summary>
/// 活动
/// </summary>
public class HuoDongManager : BaseView
{

    #region 组件
    private TabHelper mMenuHelper;
    /// <summary>
    /// Selected top tab: 0 shows the activity area, any other value the login area (see
    /// SetAreaActive).
    /// </summary>
    private int mMenuIndex;  //菜单攻能区分
    private GameObject[] mTabBtnObjs;

    private GameObject mLoginAwardArea; //登录奖励
    private GameObject mJingCaiAwardArea; //竞彩赛事活动

    /// <summary>
    /// Pages the activity list into the JCList grid; its onFillItem callback writes each row's
    /// title.
    /// </summary>
    private PageHepler pageHepler;
    private Transform mJingCaiPanelTran;
    private TabHelper mActivityItemHelper;
    /// <summary>
    /// Indexes both mActivityItems and ActivitySE.me.AllActivityList, so the two must stay in the
    /// same order.
    /// </summary>
    private int mActivityIndex;  //活动的界面



    #region 活动的组建
    private UILabel mLabTitle; //标题
    private UILabel mLabContext;  //活动内容
    private GameObject mLeftParentObj;
    private GameObject mRightParentObj;
    /// <summary>
    /// Slot-machine button in the login area; its Tips child carries the remaining draw count.
    /// </summary>
    private GameObject mLabaTipsObj;
    #endregion


    /// <summary>
    /// Snapshot of the list items pageHepler created, taken in Update once the frame countdown runs
    /// out.
    /// </summary>
    private GameObject[] mActivityItems;

    #endregion



    public HuoDongManager()
    {
    }


    /// <summary>
    /// Every lookup below uses fixed child names, and Transform.FindChild returns null for a
    /// missing child, so renaming one in the prefab throws here at registration.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();

        //注册事件
        reciveListener(ProtocType.GetGMAwardAck, onGetGMAwardAck);
        addEventListener(ActivityEevent.GetLabaAck, onGetLabaAck);
        #region 初始化组件
        //活动模块
        mRightParentObj = transform.FindChild("JingCaiArea").FindChild("Right").gameObject;
        mLeftParentObj = transform.FindChild("JingCaiArea").FindChild("Left").FindChild("JCList").gameObject;

        addEventListener(ActivityEevent.SetAllActivtyList, onSetAllActivtyList);

        //centerchange
        addEventListener(HelpEvent.Center, onCenterChange);

        mLoginAwardArea = transform.FindChild("LoginArea").gameObject;
        mJingCaiAwardArea = transform.FindChild("JingCaiArea").gameObject;

        mLoginAwardArea.SetActive(false); //长期屏蔽登录打开功能（很重要兄弟）！

        // Index 0 must be the activity (JingCai) button and index 1 the login button, matching the
        // mMenuIndex checks in SetAreaActive.
        mTabBtnObjs = new GameObject[2];
        mTabBtnObjs[0] = transform.FindChild("TablGroup").FindChild("BtnJingCai").gameObject;
        mTabBtnObjs[1] = transform.FindChild("TablGroup").FindChild("BtnLogin").gameObject;

        mLabaTipsObj = transform.FindChild("LoginArea").FindChild("Grid").FindChild("0").FindChild("btnOpenLaba").gameObject;

        mLabTitle = transform.FindChild("JingCaiArea").FindChild("Title").GetComponent<UILabel>();
        mLabContext = transform.FindChild("JingCaiArea").FindChild("Right").FindChild("Context").GetComponent<UILabel>();
        mJingCaiPanelTran = transform.FindChild("JingCaiArea").FindChild("Left").FindChild("JCList");

        // All pager settings are assigned before pageHepler.onRegister at the end of this block:
        // one column of 60-unit rows, six rows per page.
        pageHepler = CreateHelper<PageHepler>(gameObject);
        pageHepler.pagePanel = mJingCaiPanelTran.GetComponent<UIPanel>();
        pageHepler.rootGrid = mJingCaiPanelTran.FindChild("Grid").gameObject.GetComponent<UIGrid>();
        pageHepler.itemName = UI.HuodongItem;
        // Also sets the frame wait in onSetAllActivtyList: 2 * 2 + 1 = 5 frames.
        pageHepler.CacheLength = 2;
        pageHepler.onFillItem += onFillItem;

        //初始化
        pageHepler.AniLocal = new Vector3(-72.76178f, 28.51355f, 0);
        pageHepler.CellWidth = 0;
        pageHepler.CellHeigth = 60;
        pageHepler.MaxPerLine = 1;
        pageHepler.PageSize = 6;
        pageHepler.PageHeight = -370;
        pageHepler.BoxSize = new Vector3(240, 362.8f, 1);
        pageHepler.BoxCenter = Vector3.zero;

        pageHepler.onRegister();
        #endregion

        mMenuHelper = CreateHelper<TabHelper>(gameObject);
        mMenuHelper.Enabled = true;
        mMenuHelper.addEventListener(HelpEvent.TabChanged, onTabChanaged);
        mMenuHelper.objects = mTabBtnObjs;
        // Starts on tab 1, the login area, which holds the slot button whose badge is set just
        // below.
        mMenuHelper.SelectIndex = 1;

        // Shows the badge only when at least one draw is left; zero or less hides it. onGetLabaAck
        // repeats this check after each draw.
        if (AppContext.me.mLabChouJiangCount > 0)
        {
            mLabaTipsObj.transform.FindChild("Tips").gameObject.SetActive(true);
            mLabaTipsObj.transform.FindChild("Tips").FindChild("Label").GetComponent<UILabel>().text = AppContext.me.mLabChouJiangCount.ToString();
        }
        else
        {
            mLabaTipsObj.transform.FindChild("Tips").gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Answer to the request sent by btnGetBuChang; the loading indicator shown there is closed
    /// whether or not ErrorCode reports success.
    /// </summary>
    private void onGetGMAwardAck(ReviceEvent e)
    {
        protoc.gameproto.GetGMAwardAck msg = e.GetMsg<protoc.gameproto.GetGMAwardAck>();
        if (ErrorCode(msg.err_code))
        {
            Warn("领取成功");
        }

        AppContext.me.CloseXiaoJuHua();
    }

    /// <summary>
    /// Dispatched by LaBaManager after a successful draw, by which time mLabChouJiangCount has
    /// already been lowered, so the badge is redrawn from it.
    /// </summary>
    private void onGetLabaAck(NbLab.U3D.Event.CEvent e)
    {
        ActivityEevent msg = e.toEvent<ActivityEevent>();
        if (AppContext.me.mLabChouJiangCount > 0)
        {
            mLabaTipsObj.transform.FindChild("Tips").gameObject.SetActive(true);
            mLabaTipsObj.transform.FindChild("Tips").FindChild("Label").GetComponent<UILabel>().text = AppContext.me.mLabChouJiangCount.ToString();
        }
        else
        {
            mLabaTipsObj.transform.FindChild("Tips").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// dataitem comes from AllActivityList, so anything other than an ActivityObj fails the cast;
    /// the title is wrapped in NGUI color markup.
    /// </summary>
    private void onFillItem(object dataitem, GameObject pageitem)
    {
        ActivityObj actobj = (ActivityObj)dataitem;

        pageitem.transform.FindChild("Label").GetComponent<UILabel>().text = "[fffce7]" + actobj.activtyTiltle + "[-]";
    }


    /// <summary>
    /// Rebuilds the list from the shared activity list and shows page 0. The items are collected
    /// later in Update, after a countdown of CacheLength * 2 + 1 = 5 frames.
    /// </summary>
    private void onSetAllActivtyList(NbLab.U3D.Event.CEvent e)
    {
        ActivityEevent msg = e.toEvent<ActivityEevent>();
        pageHepler.InitList(ActivitySE.me.AllActivityList);
        pageHepler.PageIndex = 0;
        pageHepler.ChangePage();

        //北京用的是delay的方法，这里就用waitupdate（现呢么）...
        waitupdate = pageHepler.CacheLength * 2 + 1;
    }

    /// <summary>
    /// Frames left before list items are collected; 0 means nothing is pending.
    /// </summary>
    private int waitupdate;
    public override void Update()
    {
        base.Update();
        // Counts down one per frame. On the frame it hits 0 the items are copied and handed to a
        // TabHelper on JCList, whose selection of index 0 loads the first activity.
        if (waitupdate > 0)
        {
            waitupdate--;
            if (waitupdate == 0)
            {
                mActivityItems = new List<GameObject>(pageHepler.Items()).ToArray();

                // The item TabHelper is created the first time; later refreshes reuse it and only
                // swap its objects.
                if (!mJingCaiPanelTran.GetComponent<TabHelper>())
                {
                    mActivityItemHelper = CreateHelper<TabHelper>(mJingCaiPanelTran.gameObject);
                    mActivityItemHelper.Enabled = true;
                    mActivityItemHelper.addEventListener(HelpEvent.TabChanged, onItemTabChanged);
                }
                mActivityItemHelper.objects = mActivityItems;
                mActivityItemHelper.SelectIndex = 0;
            }
        }
    }

    /// <summary>
    /// The Count guard skips all work while the shared list is empty, for example after btnQuit
    /// cleared it.
    /// </summary>
    private void onItemTabChanged(NbLab.U3D.Event.CEvent e)
    {
        mActivityIndex = e.toEvent<HelpEvent>().TabIndex;

        if (ActivitySE.me.AllActivityList.Count > 0)
        {
            for (int i = 0; i < mActivityItems.Length; i++)
            {
                // With three items and index 1, item 1 turns its bgLight on and items 0 and 2 turn
                // theirs off.
                this.itemTabChangeState(mActivityItems[i], i == mActivityIndex);
            }

            LoadContextByItem(ActivitySE.me.AllActivityList[mActivityIndex]);
            ReSetContext();
        }
    }

    private void itemTabChangeState(GameObject obj, bool flag)
    {
        if (flag)
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("bgLight").gameObject.SetActive(true);
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("bgLight").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 加载活动详情
    /// </summary>
    /// <param name="actobj"></param>
    private void LoadContextByItem(ActivityObj actobj)
    {
        mLabTitle.text = actobj.activtyTiltle;
        //字符串打印的问题
        //"\\n"表示"\n"
        //"\n"就表示换行了。
        mLabContext.text = actobj.activtyDesc.Replace("\\n", "\n");

        // Measures the description's rendered height. From 13.54167 units up, any existing
        // collider is enabled and AddWidgetCollider is called. Below that, any collider present is
        // disabled.
        float h = NGUIMath.CalculateRelativeWidgetBounds(mLabContext.transform).size.y;
        if (h >= 13.54167f)
        {
            if (mLabContext.transform.GetComponent<BoxCollider>())
            {
                mLabContext.transform.GetComponent<BoxCollider>().enabled = true;
            }

            NGUITools.AddWidgetCollider(mLabContext.transform.gameObject);
        }
        else
        {
            if (mLabContext.transform.GetComponent<BoxCollider>())
            {
                mLabContext.transform.GetComponent<BoxCollider>().enabled = false;
            }
        }

        ReSetContext();
    }

    /// <summary>
    /// Puts both clipped panels back to fixed clip ranges and positions, dropping any scroll
    /// offset; runs on every tab change.
    /// </summary>
    private void ReSetAllPanel()
    {
        UIPanel contextPanel = mRightParentObj.GetComponent<UIPanel>();
        contextPanel.clipRange = new Vector4(0, 0, 375.87f, 347.4f);
        mRightParentObj.transform.localPosition = new Vector3(248.38f, -86.8f, 0);

        UIPanel itemPanel = mLeftParentObj.GetComponent<UIPanel>();
        itemPanel.clipRange = new Vector4(0, 0, 241.3f, 423.47f);
        mLeftParentObj.transform.localPosition = new Vector3(-63.1f, -53.15f, 0);
    }

    /// <summary>
    /// Same reset as ReSetAllPanel but for the right description panel alone, so each newly loaded
    /// text is shown from the reset position.
    /// </summary>
    private void ReSetContext()
    {
        UIPanel contextPanel = mRightParentObj.GetComponent<UIPanel>();
        contextPanel.clipRange = new Vector4(0, 0, 375.87f, 347.4f); ;
        mRightParentObj.transform.localPosition = new Vector3(248.38f, -86.8f, 0);
    }

    void onCenterChange(CEvent evt)
    {
        // The centered object's name is parsed as a page number, so objects sending this event
        // need integer names or int.Parse throws. Re-centering the current page is ignored.
        GameObject gameObject = evt.toEvent<HelpEvent>().go;
        if (pageHepler.PageIndex == int.Parse(gameObject.name))
        {
            return;
        }
        ChangeIndex(int.Parse(gameObject.name));
    }

    void ChangeIndex(int index)
    {
        pageHepler.PageIndex = index;
        pageHepler.ChangePage();
    }



    /// <summary>
    /// Panel reset and area switch run once, inside the loop at the matching index; every other
    /// button is darkened.
    /// </summary>
    private void onTabChanaged(NbLab.U3D.Event.CEvent e)
    {
        mMenuIndex = e.toEvent<HelpEvent>().TabIndex;

        for (int i = 0; i < mTabBtnObjs.Length; i++)
        {
            if (mMenuIndex == i)
            {
                tabChangeState(mTabBtnObjs[i], true);
                ReSetAllPanel();
                SetAreaActive();
            }
            else
            {
                this.tabChangeState(mTabBtnObjs[i], false);
            }
        }
    }

    /// <summary>
    /// The selected tab's collider is turned off so it can't be clicked again; the others stay
    /// clickable.
    /// </summary>
    private void tabChangeState(GameObject obj, bool flag)
    {
        if (flag)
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

    private void SetAreaActive()
    {
        if (mMenuIndex == 0)
        {
            mLoginAwardArea.SetActive(false);
            mJingCaiAwardArea.SetActive(true);

            // Asks for the activity list; the answer arrives as SetAllActivtyList, handled by
            // onSetAllActivtyList.
            var e = new ActivityEevent(ActivityEevent.GetAllActivtyList);
            base.dEvent(e);

        }
        else
        {
            mLoginAwardArea.SetActive(true);
            mJingCaiAwardArea.SetActive(false);
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        string name = evt.Targert.name;
        // Buttons are told apart by object name. The exchange, slot and GM buttons return early
        // when sf是否可点击 refuses.
        switch (name)
        {
            case "btnPackDuiHuan":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (!sf是否可点击(1))
                {
                    return;
                }
                UIShow(UI.DuiHuaKeyUI).MiniLoader().OnlyOne().SetParent(UILayer.top).dEvent();
                break;
            case "btnOpenLaba":
                if (!sf是否可点击(1))
                {
                    return;
                }
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Requests slot data and opens LabaUI. This panel is registered with PushObj, and
                // LaBaManager's quit handler calls PopObj.
                PySend(PythonMsgType.PyLABAInfoReq, null);

                UIShow(UI.LabaUI)
                    .MiniLoader()
                    .SetParent(UILayer.middle)
                    .dEvent();

                AppContext.me.PushObj(gameObject);
                break;
            case "btnGetBuChang":
                if (!sf是否可点击(2))
                {
                    return;
                }
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Send(ProtocType.GetGMAward, null);

                // Closed again in onGetGMAwardAck.
                AppContext.me.ShowXiaoJuHua("请求数据中...");
                break;

            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Clears the shared list and its cache flag before closing, so the next opening
                // starts empty.
                ActivitySE.me.AllActivityList.Clear();
                ActivitySE.me.isCache = false;
                Close();
                break;
        }
    }
}

/*
 * Shows the player's mail and battle reports in one paged list with two tabs. Switching tab raises
 * MailEvent.GetAllMailList. When MailEvent.SetAllMailList is received, the matching MailSE cache
 * is copied into a local list, handed to the page helper, and its first entry is selected.
 * Selected is shared by the fill, click and server-reply handlers. View sends a read request whose
 * acknowledgement opens the detail view with Selected. Delete sends a delete request whose
 * acknowledgement resets the cache and asks for the list again.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc;
using gameproto = protoc.gameproto;

public class YoujianUI : BaseView
{
    private GameObject[] tabObjects;
    private TabHelper menuHelper;
    /// <summary>
    /// -1 means no tab yet, so the first TabChanged to index 0 passes the equality check in
    /// onTabChanged instead of being ignored.
    /// </summary>
    int tabIndex = -1;
    private PageHepler pageHepler;
    private List<MailObject> maillist = new List<MailObject>();
    private List<MailObject> zhanbaolist = new List<MailObject>();

    /// <summary>
    /// Compared by reference in onFillItem to pick the highlighted row, and read by the view,
    /// delete and read-reply handlers.
    /// </summary>
    private MailObject Selected;//点选中的邮件对象 
    public YoujianUI()
        : base()
    {

    }
    /// <summary>
    /// Enabled marks the active tab: its collider is switched off so it can't be clicked again, and
    /// it takes the yellow sprite; other tabs regain their collider and the black sprite.
    /// </summary>
    void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled == true)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "BtnYellowBox";
  
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "BtnBlackBox";


        }
    }

    public override void onRegister()
    {
        // Clearing both caches and resetting both flags on open means nothing left from an earlier
        // opening of the view is reused.
        MailSE.me.FightMsgObjList.Clear();//清空战报缓存
        MailSE.me.EmailObjList.Clear();//清空邮件缓存
        MailSE.me.emailonoff = false;
        MailSE.me.fightmsgonoff = false;
        // The array order is the tab index used throughout this class: 0 is mail, 1 is battle
        // reports.
        tabObjects = new GameObject[2];
        tabObjects[0] = gameObject.transform.FindChild("Table").FindChild("btnXiaoxi").gameObject;
        tabObjects[1] = gameObject.transform.FindChild("Table").FindChild("cbtnZhanbao").gameObject;

        menuHelper = CreateHelper<TabHelper>(gameObject);

        menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        menuHelper.Enabled = true;
        menuHelper.objects = tabObjects;
        //设置邮件显示消息
        addEventListener(MailEvent.SetAllMailList, onSetAllMailList);
        //邮件滚动
        pageHepler = CreateHelper<PageHepler>(gameObject);
        pageHepler.pagePanel = transform.FindChild("Xiaoxi").FindChild("XiaoxiPanel").GetComponent<UIPanel>();
        pageHepler.rootGrid = transform.FindChild("Xiaoxi").FindChild("XiaoxiPanel").FindChild("ItemList").GetComponent<UIGrid >();
        pageHepler.itemName = "XiaoxiItem";
        pageHepler.AniLocal = new Vector3(-45f, 0f, 0f);
        pageHepler.BoxSize = new Vector3(700, 320, 1f);
        pageHepler.BoxCenter = new Vector3(0f, 0f, -2f);

        // One item per row, each 700 by 105, three per page: 3 × 105 = 315 fits in the 320-high
        // box set above.
        pageHepler.MaxPerLine = 1;

        pageHepler.CellWidth = 700;
        pageHepler.CellHeigth = 105;


        pageHepler.PageHeight = -320;
        pageHepler.PageWidth = 0;

        pageHepler.CacheLength = 1;
        pageHepler.PageSize = 3;
        pageHepler.onFillItem += onFillItem;
        pageHepler.onRegister();



        reciveListener(ProtocType.SendReadEmailMsgAck, onSendReadEmailMsgAck);
        reciveListener(ProtocType.SendReadSysMsgAck, onSendReadSysMsgAck);
        reciveListener(ProtocType.SendDeleteFlagAck, onSendDeleteFlagAck);

        addEventListener(HelpEvent.Center, onCenterChange);
        // Set last, after every listener is attached, so any TabChanged this raises reaches
        // onTabChanged and requests the mail list.
        menuHelper.SelectIndex = 0;



    }

    /// <summary>
    /// Read acknowledgement for message types 2, 3 and 4; opens the detail view on the top layer
    /// with the returned message and Selected.
    /// </summary>
    void onSendReadSysMsgAck(ReviceEvent e)
    {
        gameproto.Sysmsg mailObj = e.GetMsg<protoc.gameproto.Sysmsg>();
        UIShow(UI.YouJianCK).Params("list", mailObj).Params("mailobj", Selected).SetParent(UILayer.top).MiniLoader().dEvent();
    }


    /// <summary>
    /// Works on a copy of the cache made with the List constructor, always resets to page 0 and
    /// selects entry 0; a tab index other than 0 or 1 changes nothing.
    /// </summary>
    void onSetAllMailList(CEvent e)
    {
        MailEvent evt = e.toEvent<MailEvent>();


        if (tabIndex == 0)
        {
            maillist = new List<MailObject>(MailSE.me.EmailObjList);

            pageHepler.PageIndex = 0;
            pageHepler.InitList(maillist);
            pageHepler.ChangePage();

            Selected = pageHepler.GetData<MailObject>(0);

        }
        if (tabIndex ==1)
        {
            zhanbaolist = new List<MailObject>(MailSE.me.FightMsgObjList);

            pageHepler.PageIndex = 0;
            pageHepler.InitList(zhanbaolist);
            pageHepler.ChangePage();

            Selected = pageHepler.GetData<MailObject>(0);
        }
      
    }


    /// <summary>
    /// Page markers are named by their page number; names that aren't numbers, and the page already
    /// shown, are ignored.
    /// </summary>
    void onCenterChange(CEvent evt)
    {
        GameObject go = evt.toEvent<HelpEvent>().go;
        if (!IsNumber(go.name))
        {
            return;
        }

        //如果页码相同  则不进行切换 
        if (pageHepler.PageIndex == int.Parse(go.name))
        {
            return;
        }
        ChangeIndex(int.Parse(go.name));
    }

    /// <summary>
    /// Moving to a page selects its first entry: with PageSize 3, page 2 selects item 6.
    /// </summary>
    void ChangeIndex(int index)
    {
        pageHepler.PageIndex = index;
        pageHepler.ChangePage();
        mailSelect(index * pageHepler.PageSize);
    }

    /// <summary>
    /// Called by the page helper for each row it fills; the icon shows read or unread state, and
    /// only the row whose mail is the same object as Selected gets the yellow background.
    /// </summary>
    void onFillItem(object dataitem, GameObject pageitem)
    {
        MailObject mail = (MailObject)dataitem;
        pageitem.transform.FindChild("fix").FindChild("Icon").GetComponent<UISprite>().spriteName = mail.ReadState == true ? "EmailOpenMn" : "EmailCloseMn";
        pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Sender").GetComponent<UILabel>().text = "发送者：" + mail.Sender;
        pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Tips").GetComponent<UILabel>().text = "主题：" + mail.Msgtheme;
        pageitem.transform.FindChild("fix").FindChild("Info").FindChild("Time").GetComponent<UILabel>().text = "时间：" + mail.TimeStr;
        if (mail == Selected)
        {
            pageitem.transform.FindChild("fix").FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "BtnYellowBox";
        }
        else
        {

            pageitem.transform.FindChild("fix").FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "BtnBlackBox";
        }
    }

   

    /// <summary>
    /// Read acknowledgement for a type 1 message; opens the same detail view as
    /// onSendReadSysMsgAck.
    /// </summary>
    void onSendReadEmailMsgAck(ReviceEvent evt)
    {

      gameproto.Emailmsg e = evt.GetMsg<gameproto.Emailmsg>();
      UIShow(UI.YouJianCK).Params("list",e).Params("mailobj",Selected).SetParent(UILayer.top).MiniLoader().dEvent();//邮件查看协议返回

    }




    /// <summary>
    /// Shared by both tabs: ErrorCode shows the result, and on success the current tab's cache and
    /// flag are reset and the list is requested again with the same readtype mapping as
    /// onTabChanged (false for mail, true for battle reports).
    /// </summary>
    void onSendDeleteFlagAck(ReviceEvent evt)
    {
        gameproto.SysMsgError e = evt.GetMsg<gameproto.SysMsgError>();
        ErrorCode(e.err_no);//弹出提示信息
        //删除协议返回
        if (e.err_no == 0)//删除成功
        {
            MailEvent mailevent = new MailEvent(MailEvent.GetAllMailList);
            //请求刷列表信息      
            if (tabIndex == 0)
            {
                Warn("删除邮件成功");
                MailSE.me.EmailObjList.Clear();//清除下缓存重新从服务器拿数据
                MailSE.me.emailonoff = false;
                mailevent.readtype = false;
            }
            else
            {
                
                Warn("删除战报成功");
                MailSE.me.FightMsgObjList.Clear();//清除下缓存重新从服务器拿数据
                MailSE.me.fightmsgonoff = false;
                mailevent.readtype = true;
            }

            dEvent(mailevent);
        }
    }




    public override void InitData(Dictionary<string, object> objects)
    {


    }
    /// <summary>
    /// Row objects are named "&lt;index&gt;_XiaoxiItem"; only the row matching index gets the
    /// yellow background, and Selected becomes the data at that index.
    /// </summary>
    void mailSelect(int index)
    {
        string current = index + "_" + pageHepler.itemName;
        foreach (GameObject item in pageHepler.Items())
        {
            if (item.name == current)
            {
                item.transform.FindChild("fix").FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "BtnYellowBox";
            }
            else
            {
                item.transform.FindChild("fix").FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "BtnBlackBox";
            }
        }
        Selected = pageHepler.GetData<MailObject>(index);
    }



    public override void UI_OnClick(NGUIEvent evt)
    {   
        // A row click is caught before the switch: "4_XiaoxiItem" strips to "4" and selects entry
        // 4.
        if(evt.Targert.name.EndsWith(pageHepler.itemName))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            int index = int.Parse(evt.Targert.name.Replace("_" + pageHepler.itemName, string.Empty));
            mailSelect(index);
            return;
        }
        switch (evt.Targert.name)
        {
            case "btnQuit": //关闭界面
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PopObj();

                Close();
                break;
            case "btnChakan"://查看 
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (tabIndex == 0)
                {
                    if (Selected == null)
                    {
                        Warn("选择为空");
                        return;
                    }
                    // Both checks must pass before this view is pushed onto the AppContext stack,
                    // so a rejected click pushes nothing.
                    if (!IsNumber(Selected.MsgId.ToString()))
                    {
                        Warn("请选择一封邮件");
                        return;
                    }
                    AppContext.me.PushObj(gameObject);

                    // Type 1 goes out as a mail read request, types 2, 3 and 4 as a system read
                    // request; any other type sends nothing.
                    if (Selected.SysMsgType == 1)
                    {
                        gameproto.ReamMsg ream = new gameproto.ReamMsg();
                        ream.uRead = Selected.MsgId;//邮件id
                        //邮件查看
                        Send(ProtocType.SendReadEmailMsgReq, ream);

                    }
                    else if (Selected.SysMsgType == 2 || Selected.SysMsgType == 3|| Selected.SysMsgType == 4)//系统消息  阵亡  奖励
                    {
                        gameproto.ReamMsg ream = new gameproto.ReamMsg();
                        ream.uRead = Selected.MsgId;//邮件id
                        //系统查看
                        Send(ProtocType.SendReadSysMsgReq, ream);
                    
                    }

                
                }
                else if(tabIndex == 1) 
                {
                    //战报查看
                    if (Selected == null)
                    {
                        Warn("选择为空");
                        return;
                    }
                    gameproto.ReoprtWarLogReq ream = new gameproto.ReoprtWarLogReq();
                    ream.uRead = Selected.MsgId;//邮件id
                    Send(ProtocType.ReoprtWarLogReq, ream);
                }

                break;
            case "btnShanchu":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Returns early when sf是否可点击(1) is false, before any selection check.
                if (!sf是否可点击(1))
	            {
		            return;
	            }
                if (Selected == null)
                {
                    Warn("选择为空");
                    return;
                }
                if (tabIndex == 0)//删除邮件
                {
                    // Type 3 messages cannot be deleted from either tab; the user is told to claim
                    // the attachment first.
                    if (Selected.SysMsgType == 3)
                    {
                        Warn("该邮件有附件尚未领取,请先领取附件");
                        return;
                    }
                    // An empty mail list ends the click with no request and no message.
                    if (maillist.Count != 0)
                    {

                          Debug.Log("发送删除协议");
                        //删除邮件
                          gameproto.MsgId n = new gameproto.MsgId();
                       // The request carries a single id, that of the selected message.
                       n.umsgid.Add(Selected.MsgId);
                            Send(ProtocType.SendDeleteFlagReq, n);
                        
                    }
                    else
                    {
                        return;
                    }
                  
                }
                else if(tabIndex == 1)//删除战报
                {
                    Debug.Log("进入删除战报");
                    if (Selected.SysMsgType == 3)
                    {
                        Warn("该邮件有附件尚未领取,请先领取附件");
                        return;
                    }
                    if (!IsNumber(Selected.MsgId.ToString()))
                    {
                        Warn("请选择一封邮件");
                        return;
                    }
                    if (zhanbaolist.Count != 0)
                    {
                        Debug.Log("发送删除战报协议");
                        //删除战报
                        gameproto.MsgId n = new gameproto.MsgId();
                        n.umsgid.Add(Selected.MsgId);
                        Send(ProtocType.SendDeleteFlagReq, n);
                    }
                }

                break;
            case "btnXiexin":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Sends EnterSocialReq before opening the compose view on the top layer, then
                // pushes this view onto the AppContext stack.
                sendEnterSocialReq();
                UIShow(UI.YouJianXX).MiniLoader().SetParent(UILayer.top).dEvent();
                AppContext.me.PushObj(gameObject);
                break;
            default:
                break;
        }

    }


    //发送进入社交系统协议
    void sendEnterSocialReq()
    {
        gameproto.EnterSocialReq enterSocialReq = new gameproto.EnterSocialReq();
        Send(ProtocType.EnterSocialReq, enterSocialReq);
    }



    /// <summary>
    /// Ignores repeats of the current tab; otherwise restyles every tab and asks for the list,
    /// readtype false for tab 0 and true for any other tab.
    /// </summary>
    void onTabChanged(CEvent evt)
    {
        if (tabIndex == evt.toEvent<HelpEvent>().TabIndex)
        {
            return;
        }

        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < tabObjects.Length; i++)
        {
            tabChangeState(tabObjects[i], i == tabIndex);
        }
        MailEvent e = new MailEvent(MailEvent.GetAllMailList);

        if (tabIndex == 0)
        {
            e.readtype = false;//邮件
        }
        else
        {
            e.readtype = true;//战报
        }
        dEvent(e);
    }
   



}  

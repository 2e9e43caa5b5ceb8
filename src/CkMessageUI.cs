/*
 * Shows one received message and lets the player claim its attached rewards. InitData takes a
 * MailObject and its payload, then fills the sender, subject and body labels through ShowMails for
 * a player mail or ShowSysmsg for a system message. For a reward message, showAwardBoxPic turns
 * the award string into up to five pooled icon cells. Clicking btnLingQu sends a claim request.
 * The GetEmailAwardAck reply marks the shared mailobj as claimed, so a later click only warns
 * instead of sending again. onRegister must run before InitData, because InitData reads the
 * controls it caches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protoc;
using gameproto = protoc.gameproto;


///<summary>
///查看信件UI
///</summary>
public class CkMessageUI : BaseView
{
    //所有的显示控件
    private GameObject[] tabObjects;

    /// <summary>
    /// Set only when the message is a player mail; ShowMails reads it.
    /// </summary>
    private MailContextObject mailcontext;
    /// <summary>
    /// Set only for system messages; ShowSysmsg and the award display read it.
    /// </summary>
    private SystemMsgMaiContextObj mSysMsgContext;
    private GameObject mBtnLingquObj;
    private Transform mJiangLiObj;
    /// <summary>
    /// Shown only when the award string holds more than five entries, since only five cells are
    /// ever created.
    /// </summary>
    private GameObject ectObj;
    private GameObject tipbgObj;
    /// <summary>
    /// The message being viewed; the award ack changes its SysMsgType in place, and the claim
    /// handler reads it.
    /// </summary>
    private MailObject mailobj;

    /// <summary>
    /// Scratch values for the award entry being parsed; each loop pass overwrites them, so they
    /// hold nothing between calls.
    /// </summary>
    private int type;
    private int id;
    //道具数
    private int count;
    private string _str;

    public CkMessageUI()
    {

    }

    /// <summary>
    /// Registers the claim-reply listener and caches child controls by fixed hierarchy names;
    /// renaming a child in the prefab breaks these lookups.
    /// </summary>
    public override void onRegister() 
    {
        reciveListener(ProtocType.GetEmailAwardAck, onGetEmailAwardAck);
        tabObjects = new GameObject[3];
        tabObjects[0] = gameObject.transform.FindChild("YoujianTitle").FindChild("FajianrenText").gameObject;
        tabObjects[1] = gameObject.transform.FindChild("YoujianTitle").FindChild("ZhutiText").gameObject;
        tabObjects[2] = gameObject.transform.FindChild("YoujianContext").FindChild("Context").gameObject;
        mBtnLingquObj = transform.FindChild("btnLingQu").gameObject;
        ectObj = transform.FindChild("Label").gameObject;
        tipbgObj = transform.FindChild("TipBg").gameObject;
        mJiangLiObj = transform.FindChild("JiangLi");
    }

    /// <summary>
    /// The claim succeeded when ErrorCode returns true. The mail is then marked as received, so the
    /// next btnLingQu click only warns. The labels are not redrawn. The busy indicator opened in
    /// UI_OnClick is closed whether or not the claim succeeded.
    /// </summary>
    private void onGetEmailAwardAck(ReviceEvent e)
    {
        gameproto.GetEmailAwardAck ack = e.GetMsg<gameproto.GetEmailAwardAck>();
        if (ErrorCode((int)ack.err_no))
        {
            Warn("领取成功");
            mailobj.SysMsgType = (int)SYSMSG_TYPE.e_sys_recv_ok;
        }
        AppContext.me.CloseXiaoJuHua();
    }

    /// <summary>
    /// The "list" entry must match the message kind: an Emailmsg for e_srv_mail, a Sysmsg for kinds
    /// at or above e_broadcast, otherwise the cast throws. Kinds below e_broadcast other than
    /// e_srv_mail show nothing. The claim button is shown only for e_sys_return, so an already
    /// claimed message opens without it.
    /// </summary>
    public override void InitData(Dictionary<string, object> objects)
    {
        if (objects.ContainsKey("mailobj"))
        {
            mailobj = (MailObject)objects["mailobj"];
            if ((SYSMSG_TYPE)mailobj.SysMsgType == SYSMSG_TYPE.e_srv_mail)
            {
                gameproto.Emailmsg mail = (gameproto.Emailmsg)objects["list"];
                mailcontext = new MailContextObject(mail);
                ShowMails();
            } else if ((SYSMSG_TYPE)this.mailobj.SysMsgType >= SYSMSG_TYPE.e_broadcast)
            {
                gameproto.Sysmsg msg = (gameproto.Sysmsg)objects["list"];
                mSysMsgContext = new SystemMsgMaiContextObj(msg);
                if ((SYSMSG_TYPE)this.mailobj.SysMsgType == SYSMSG_TYPE.e_sys_return)
                {
                    mBtnLingquObj.SetActive(true);
                } else
                {
                    mBtnLingquObj.SetActive(false);
                }
                ShowSysmsg();
            }
        }
    }

    /// <summary>
    /// The sender is always the fixed system label. Reward kinds prefer the expand subject and
    /// body, but only when both are non-empty; otherwise a generic reward title is shown with
    /// context used as the activity name. Only reward kinds show award icons. Other kinds above
    /// e_broadcast leave the subject and body as they were.
    /// </summary>
    private void ShowSysmsg()
    {
        tabObjects[0].GetComponent<UILabel>().text = "[fffce7]系统消息[-]";

        if ((SYSMSG_TYPE)mailobj.SysMsgType == SYSMSG_TYPE.e_sys_return || (SYSMSG_TYPE)mailobj.SysMsgType == SYSMSG_TYPE.e_sys_recv_ok)
        {
            if (!string.IsNullOrEmpty(mSysMsgContext.expandtheme) && !string.IsNullOrEmpty(mSysMsgContext.expandcontext))
            {
                tabObjects[1].GetComponent<UILabel>().text = "[fffce7]" + mSysMsgContext.expandtheme + "[-]";
                tabObjects[2].GetComponent<UILabel>().text = "[fffce7]" + mSysMsgContext.expandcontext + "[-]";
            }
            else
            {
                tabObjects[1].GetComponent<UILabel>().text = "[fffce7]活动奖励[-]";
                tabObjects[2].GetComponent<UILabel>().text = "[fffce7]恭喜您在" + mSysMsgContext.context + "活动中获得如下奖励，请火速领取![-]";
            }

            showAwardBoxPic(mSysMsgContext.award);
            
        }
        else if ((SYSMSG_TYPE)mailobj.SysMsgType == SYSMSG_TYPE.e_broadcast)
        {//普通的系统消息
            tabObjects[1].GetComponent<UILabel>().text = "[fffce7]" + mSysMsgContext.theme + "[-]";
            tabObjects[2].GetComponent<UILabel>().text = "[fffce7]" + mSysMsgContext.context + "[-]";
        }
    }


    /// <summary>
    /// award is a comma-separated list of type:id:count triples. Each call first restores the
    /// default icon visibility on every existing cell and returns all cells to the pool, then
    /// builds new ones, so repeated calls do not stack cells. An empty string shows only the tip
    /// background.
    /// </summary>
    private void showAwardBoxPic(string award)
    {
        foreach (Transform tf in mJiangLiObj)
        {
           tf.FindChild("WaitPic").gameObject.SetActive(false);
           tf.FindChild("ziyuanIcon").gameObject.SetActive(true);
           tf.FindChild("ziyuanBg").gameObject.SetActive(true);
        }
        ObjPool.ReturnCollect(UI.YouJianJL, mJiangLiObj);
        tipbgObj.SetActive(true);
        if (award != string.Empty)
        {
            string[] items = award.Split(',');
            string[] itemArr;
            int n = 0;

            // The count includes every comma-separated piece, so it is checked before any piece is
            // parsed.
            if (items.Length > 5)
            {
                ectObj.SetActive(true);
            }
            else 
            {
                ectObj.SetActive(false);
            }

            foreach (string item in items)
            {
                itemArr = item.Split(':');
                print("itemArr ==" + item);
                print("要截取的字符:" + award + "itemArr长度:" + itemArr.Length + "item=" + item + "类型type=" + itemArr[0]);
                // An empty piece, as after a trailing comma, ends the whole loop; any pieces after
                // it are never shown.
                if (string.IsNullOrEmpty(item))
                {
                    break;
                }

                // Each piece needs three numeric fields; int.Parse throws on a non-number.
                type = int.Parse(itemArr[0]);
                id = int.Parse(itemArr[1]);
                count = int.Parse(itemArr[2]);

                // Only the first five parsed entries get a cell. An entry whose type matches no
                // branch still uses one of the five slots, because n increases for it too.
                if (n < 5)
                {
                    // GetHashCode on an int-based enum value returns its underlying number, which
                    // is what type is compared against.
                    if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_arm_card.GetHashCode())
                    {
                         _str = " x" + count;
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                        item1.transform.FindChild("ziyuanBg").gameObject.SetActive(false);
                        item1.transform.FindChild("WaitPic").gameObject.SetActive(true);
                        item1.transform.FindChild("ziyuanIcon").gameObject.SetActive(false);
                        // Cards load a picture instead of a sprite. id is looked up in the card
                        // table, and that record's id, converted by IDSE, names the jpg under the
                        // arm head folder.
                        var objpath1 = item1.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                        objpath1.Respath = "mobile/arm/head/";
                        objpath1.url = IDSE.me.GetIDString(MyCardConfig.me.Cards[(uint)id].id) + ".jpg";
                        objpath1.Scale = new Vector3(50, 50, 0);
                        objpath1.Load();
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_exp.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="shengwang";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_food.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "liangcao";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_bingli.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "bingli";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_gold.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "jinbi";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_np.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "jianghun";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_yuanbao.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "lijuan";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_min_xin.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "minxin";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_award_score.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "jifen";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_award_jingpo.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "50008";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_award_zhangong.GetHashCode())
                    {
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        _str = "[FFFCE7]x" + count + "[-]";
                        item1.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName = "zhangong";
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                    }
                    else if (type == gameproto.TeXiaoItem.ITEM_TYPE.e_item.GetHashCode())
                    {
                        protoc.tableconfig.NormalItemRecord NormalItemRecord = ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords[(uint)id];
                        _str = "[FFFCE7]x" + count + "[-]";
                        GameObject item1 = ObjPool.TransformOne(mJiangLiObj, UI.YouJianJL);
                        item1.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
                        item1.transform.FindChild("ziyuanBg").gameObject.SetActive(false);
                        item1.transform.FindChild("WaitPic").gameObject.SetActive(true);
                        item1.transform.FindChild("ziyuanIcon").gameObject.SetActive(false);
                        var objpath1 = item1.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
                        objpath1.Respath = "mobile/item/";
                        objpath1.url = NormalItemRecord.id.ToString() + ".jpg";
                        objpath1.Scale = new Vector3(50, 50, 0);
                        objpath1.Load();
                    }
                    n++;
                }
            }
            // Lays out the new cells; without this they would keep the pooled objects' old
            // positions.
            mJiangLiObj.GetComponent<UIGrid>().Reposition();
        }
    }

    public void ShowMails()
    {
        tabObjects[0].GetComponent<UILabel>().text = "[fffce7]" + mailcontext.sender + "[-]";
        tabObjects[1].GetComponent<UILabel>().text = "[fffce7]" + mailcontext.theme + "[-]";
        tabObjects[2].GetComponent<UILabel>().text = "[fffce7]" + mailcontext.context + "[-]";
    }

    /// <summary>
    /// btnLingQu sends a request only for e_sys_return. e_sys_recv_ok only warns, and other kinds
    /// do nothing. The request carries the mail's MsgId and shows a busy indicator until
    /// onGetEmailAwardAck closes it.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        var targetName = evt.Targert.name;
        switch (targetName)
        {
            case "btnLingQu":
                if ((SYSMSG_TYPE)mailobj.SysMsgType == SYSMSG_TYPE.e_sys_recv_ok)
                {
                    Warn("该奖励已领取");
                    break;
                }
             else if ((SYSMSG_TYPE)mailobj.SysMsgType == SYSMSG_TYPE.e_sys_return)
                {
                    AppContext.me.ShowXiaoJuHua("请求服务器中...");
                    var req = new gameproto.GetEmailAwardReq();
                    req.id = mailobj.MsgId;
                    Send(ProtocType.GetEmailAwardReq,req);
                }
                break;
            case "btnQuit":
                AppContext.me.PopObj();
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
        }
    }
}

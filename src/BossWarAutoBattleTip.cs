/*
 * Drives a boss-war popup where the player picks one of four buff tiers (rows Number1 to Number4)
 * and one of three item tiers (rows Number5 to Number7), then either buys the buff and uses the
 * item, or toggles automatic battle. On registration it subscribes to the server acks and asks for
 * the current buff state. The buff-info ack caches level and type in BossWarSE and greys out the
 * tiers already covered. Clicks record the chosen tier of each group in select1 and select2, which
 * useDaoJu turns into a BuyBuffReq and/or a UseGoodsReq. A successful buy refreshes the buff info
 * and closes the panel, while autoBattle flips BossWarSE.me.isGJ behind a VIP check.
 */
using UnityEngine;
using Protocol = protoc.ProtocType;


public class BossWarAutoBattleTip : BaseView
{
    /// <summary>
    /// Chosen buff tier: 0 for none, 1 to 4 for rows Number1 to Number4. useDaoJu maps 1 to (type
    /// 1, level 1), 2 to (1, 2), 3 to (2, 1) and 4 to (2, 2).
    /// </summary>
    int select1 = 0;//,2,3,4
    /// <summary>
    /// Chosen item tier: 0 for none, 1 to 3 for rows Number5 to Number7. useDaoJu maps these to
    /// item ids 311, 312 and 313.
    /// </summary>
    int select2 = 0;//5,6,7

    //标记
    bool click1 = false;
    bool click2 = false;
    bool click3 = false;
    bool click4 = false;
    bool click5 = false;
    bool click6 = false;
    bool click7 = false;

    /// <summary>
    /// Row transforms are found once in onRegister, and initBuffList greys them out through these
    /// fields. yinCanAll and yinCanAll2 look the rows up again by name instead.
    /// </summary>
    Transform n1;
    Transform n2;
    Transform n3;
    Transform n4;
    Transform n5;
    Transform n6;
    Transform n7;

    Transform btnSure;

    public override void onRegister()
    {
        base.onRegister();
        // Sets the shared flag on BossWarSE.me before anything else; nothing in this class clears
        // it again.
        BossWarSE.me.isSkillPanel = true;
        btnSure = transform.FindChild("Win9Ultimate").FindChild("btnSure");
        // FindChild matches the exact child name, so rows Number1 to Number7 must exist under this
        // panel or the later GetComponent calls on them fail.
        n1 = transform.FindChild("Number1");
        n2 = transform.FindChild("Number2");
        n3 = transform.FindChild("Number3");
        n4 = transform.FindChild("Number4");
        n5 = transform.FindChild("Number5");
        n6 = transform.FindChild("Number6");
        n7 = transform.FindChild("Number7");
        // Listeners are registered before the two requests below are sent, so their acks are
        // handled when they arrive.
        reciveListener(Protocol.GetBossBattleAddCostBuffAck, onGetBossBattleAddCostBuffAck);
        reciveListener(Protocol.BuyBuffAck, onBuyBuffAck);
        reciveListener(Protocol.BossPlayerBuyResourceBuffAck, onBossPlayerBuyResourceBuffAck);
        reciveListener(Protocol.UseGoodsAck, onUseGoodsAck);
        reciveListener(Protocol.GetBuffMsgAck, onGetBuffMsgAck);
        //购买buffer或者cost的时候，发送获得信息
        sendGetBossBattleAddCostBuffReq();
        // The GetBuffMsgAck answer drives initBuffList. Until it arrives, every row stays
        // clickable and BossWarSE keeps whatever buff level and type it held before.
        sendGetBuffMsgReq();
    }

    void sendGetBossBattleAddCostBuffReq()
    {
        protoc.gameproto.GetBossBattleAddCostBuffReq data = new protoc.gameproto.GetBossBattleAddCostBuffReq();
        Send(Protocol.GetBossBattleAddCostBuffReq, data);
    }

    /// <summary>
    /// Only logs the level. It runs once after opening and again after every successful item use.
    /// </summary>
    void onGetBossBattleAddCostBuffAck(ReviceEvent evt)
    {
        protoc.gameproto.GetBossBattleAddCostBuffAck data = evt.GetMsg<protoc.gameproto.GetBossBattleAddCostBuffAck>();
        int level = data.level;
        Debug.Log("已经使用的buff等级MMMMM" + level);
    }

    void sendGetBuffMsgReq()
    {
        protoc.gameproto.GetBuffMsgReq data = new protoc.gameproto.GetBuffMsgReq();
        Send(Protocol.GetBuffMsgReq, data);
    }

    void onGetBuffMsgAck(ReviceEvent evt)
    {
        protoc.gameproto.GetBuffMsgAck data = evt.GetMsg<protoc.gameproto.GetBuffMsgAck>();
        // The message field is spelled levle. Level and type are cached in BossWarSE so that
        // useDaoJu compares selections against the latest server state.
        int level = data.levle;
        int type = data.type;
        Debug.Log("用户当前buff信息levle" + level + "type" + type);
        BossWarSE.me.mybufferLevel = level;
        BossWarSE.me.mybufferType = type;
        //调用初始化物品的函数，来界定点击事件
        initBuffList(level, type);
    }

    /// <summary>
    /// Greys out and disables every tier row up to and including the one the server reports, and
    /// shows HasUsed only on that highest row. Type 1 level 1 locks Number1, type 1 level 2 locks
    /// Number1 to 2, type 2 level 1 locks Number1 to 3, and type 2 with any other level, 0
    /// included, locks Number1 to 4. Any other type, or type 1 with another level, changes nothing.
    /// Nothing here re-enables a collider, so locks only accumulate while the panel is open.
    /// </summary>
    void initBuffList(int _level, int _type)
    {
        if (_type == 1)
        {
            if (_level == 1)
            {
                // Turning the BoxCollider off stops the row receiving clicks, so UI_OnClick never
                // sees it; the grey labels are only visual.
                n1.GetComponent<BoxCollider>().enabled = false;
                n1.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n1.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n1.FindChild("HasUsed").gameObject.SetActive(true);
            }
            else if (_level == 2)
            {
                n1.GetComponent<BoxCollider>().enabled = false;
                n1.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n1.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n2.GetComponent<BoxCollider>().enabled = false;
                n2.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n2.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n1.FindChild("HasUsed").gameObject.SetActive(false);
                n2.FindChild("HasUsed").gameObject.SetActive(true);
            }
        }
        else if (_type == 2)
        {
            if (_level == 1)
            {
                n1.GetComponent<BoxCollider>().enabled = false;
                n1.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n1.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n2.GetComponent<BoxCollider>().enabled = false;
                n2.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n2.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n3.GetComponent<BoxCollider>().enabled = false;
                n3.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n3.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n3.FindChild("HasUsed").gameObject.SetActive(true);
                n1.FindChild("HasUsed").gameObject.SetActive(false);
                n2.FindChild("HasUsed").gameObject.SetActive(false);
            }
            else
            {
                n1.GetComponent<BoxCollider>().enabled = false;
                n1.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n1.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n2.GetComponent<BoxCollider>().enabled = false;
                n2.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n2.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n3.GetComponent<BoxCollider>().enabled = false;
                n3.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n3.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n4.GetComponent<BoxCollider>().enabled = false;
                n4.FindChild("Info2").GetComponent<UILabel>().color = Color.grey;
                n4.FindChild("Info").GetComponent<UILabel>().color = Color.grey;
                n4.FindChild("HasUsed").gameObject.SetActive(true);
                n1.FindChild("HasUsed").gameObject.SetActive(false);
                n2.FindChild("HasUsed").gameObject.SetActive(false);
                n3.FindChild("HasUsed").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The answer arrives in onBuyBuffAck.
    /// </summary>
    void sendBuyBuffReq(int _type, int _level)
    {
        protoc.gameproto.BuyBuffReq data = new protoc.gameproto.BuyBuffReq();
        data.level = _level;
        data.type = _type;
        Debug.Log("发送的是参数是:type" + _type + "level" + _level);
        Send(Protocol.BuyBuffReq, data);
    }

    void onBuyBuffAck(ReviceEvent evt)
    {
        Debug.Log("收到回包包。。。。。。。。。。。。。。。。。。。。。。。");
        protoc.gameproto.BuyBuffAck data = evt.GetMsg<protoc.gameproto.BuyBuffAck>();
        // Only when ErrorCode accepts data.error does it confirm, re-request the buff info so
        // BossWarSE is refreshed, and close the panel. On a rejected code the panel stays open.
        if (ErrorCode(data.error))
        {
            Warn("购买buffer成功");
            sendGetBuffMsgReq();
            Close();
        }
    }

    void sendBossPlayerBuyResourceBuffReq(int _type, int _buyLevel)
    {
        protoc.gameproto.BossPlayerBuyResourceBuffReq data = new protoc.gameproto.BossPlayerBuyResourceBuffReq();
        data.type = _type;
        data.buyLevel = _buyLevel;
        Send(Protocol.BossPlayerBuyResourceBuffReq, data);
    }

    void onBossPlayerBuyResourceBuffAck(ReviceEvent evt)
    {
        protoc.gameproto.BossPlayerBuyResourceBuffAck data = evt.GetMsg<protoc.gameproto.BossPlayerBuyResourceBuffAck>();
        if (ErrorCode(data.errorCode))
        {
            Warn("购买cost成功");
        }
    }

    void onUseGoodsAck(ReviceEvent evt)
    {
        protoc.gameproto.UseGoodsAck data=evt.GetMsg<protoc.gameproto.UseGoodsAck>();
        // On success the cost-buff level is requested again, so onGetBossBattleAddCostBuffAck logs
        // the new value.
        if (ErrorCode(data.error_no))
        {
            Warn("使用狗粮增加cost成功");
            sendGetBossBattleAddCostBuffReq();
        }
    }
    

    /// <summary>
    /// Rows Number1 to Number4 form one group writing select1, and Number5 to Number7 another
    /// writing select2. Inside a group a click first darkens every box. It then either lights the
    /// clicked box and records its tier, or, if that row's clickN flag was already set, clears the
    /// flag and the group's selection. Example: clicking Number2 twice leaves select1 at 0 and all
    /// four boxes dark.
    /// </summary>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnQuit":
                Close();
                break;
            case "Number1":
                yinCanAll();
                if (click1 == false)
                {
                    changeState(evt.Targert.transform);
                    select1 = 1;
                    click1 = true;
                }
                else
                {
                    click1 = false;
                    select1 = 0;
                }
                break;
            case "Number2":
                yinCanAll();
                if (click2 == false)
                {
                    changeState(evt.Targert.transform);
                    select1 = 2;
                    click2 = true;
                }
                else
                {
                    click2 = false;
                    select1 = 0;
                }
                break;
            case "Number3":
                // Tiers 3 and 6 need VIP 1, and tiers 4 and 7 need VIP 6. When the check fails
                // only a warning is shown, and the current selection and highlighting are left
                // untouched.
                if (PlayerSE.me.vipLevel >= 1)
                {
                    yinCanAll();
                    if (click3 == false)
                    {
                        changeState(evt.Targert.transform);
                        select1 = 3;
                        click3 = true;
                    }
                    else
                    {
                        click3 = false;
                        select1 = 0;
                    }
                }
                else
                { Warn("VIP等级不够"); }
                break;
            case "Number4":
                if (PlayerSE.me.vipLevel >= 6)
                {
                    yinCanAll();
                    if (click4 == false)
                    {
                        changeState(evt.Targert.transform);
                        select1 = 4;
                        click4 = true;
                    }
                    else
                    {
                        click4 = false;
                        select1 = 0;
                    }
                }
                else
                { Warn("VIP等级不够"); }
                break;
            case "Number5":
                yinCanAll2();
                if (click5 == false)
                {
                    changeState(evt.Targert.transform);
                    select2 = 1;
                    click5 = true;
                }
                else
                {
                    click5 = false;
                    select2 = 0;
                }
                break;
            case "Number6":
                if (PlayerSE.me.vipLevel >= 1)
                {
                    yinCanAll2();
                    if (click6 == false)
                    {
                        changeState(evt.Targert.transform);
                        select2 = 2;
                        click6 = true;
                    }
                    else
                    {
                        click6 = false;
                        select2 = 0;
                    }
                }
                else
                { Warn("VIP等级不够"); }
                
                break;
            case "Number7":
                if (PlayerSE.me.vipLevel >= 6)
                {
                    yinCanAll2();
                    if (click7 == false)
                    {
                        changeState(evt.Targert.transform);
                        select2 = 3;
                        click7 = true;
                    }
                    else
                    {
                        click7 = false;
                        select2 = 0;
                    }
                }
                else
                { Warn("VIP等级不够"); }
                break; 
            // btnSure only toggles auto battle through autoBattle; buying and item use happen only
            // through btnUseBuffer.
            case "btnSure":
                Debug.Log("选择one:" + select1 + "选择two:" + select2);
                //关闭弹框界面
                autoBattle();
                break;
            case "btnUseBuffer":
                useDaoJu();
                break;
        }
    }

    /// <summary>
    /// Runs the two selections independently, so one click can send both a BuyBuffReq and a
    /// UseGoodsReq. A 0 in either group sends nothing for that group.
    /// </summary>
    void useDaoJu()
    {
        //思路：如果当前没有bufer则使用道具，如果已经有buffer，则看类型是否相同；相同则提示已有，不同则更新
        switch (select1)
        {
            case 0:
                break;
            case 1:
                // A buy is refused only when the cached buff has the same type and a level at or
                // above the requested one; a different type always sends. Example: with cached
                // type 1 level 2, tiers 1 and 2 warn, while tier 3 sends type 2 level 1.
                if (BossWarSE.me.mybufferType == 1)
                {
                    if (BossWarSE.me.mybufferLevel < 1)
                    {
                        sendBuyBuffReq(1, 1);
                    }
                    else
                    {
                        Warn("你已经拥有该Buffer或更高级的Buffer");
                    }
                }
                else
                {
                    sendBuyBuffReq(1, 1);
                }
                break;
            case 2:
                if (BossWarSE.me.mybufferType == 1)
                {
                    if (BossWarSE.me.mybufferLevel < 2)
                    {
                        sendBuyBuffReq(1, 2);
                    }
                    else
                    {
                        Warn("你已经拥有该Buffer或更高级的Buffer");
                    }
                }
                else
                {
                    sendBuyBuffReq(1, 2);
                }
                
                break;
            case 3:
                if (BossWarSE.me.mybufferType == 2)
                {
                    if (BossWarSE.me.mybufferLevel < 1)
                    {
                        sendBuyBuffReq(2, 1);
                    }
                    else
                    {
                        Warn("你已经拥有该Buffer或更高级的Buffer");
                    }
                }
                else
                {
                    sendBuyBuffReq(2, 1);
                }
                
                break;
            case 4:
                if (BossWarSE.me.mybufferType == 2)
                {
                    if (BossWarSE.me.mybufferLevel < 2)
                    {
                        sendBuyBuffReq(2, 2);
                    }
                    else
                    {
                        Warn("你已经拥有该Buffer或更高级的Buffer");
                    }
                }
                else
                {
                    sendBuyBuffReq(2, 2);
                }
               
                break;
        }

        switch (select2)
        {
            case 0:
                break;
            case 1:
                // The owned count comes from CangKuSE by item id. The request carries the per-item
                // id from GetDaoJuOnlyID rather than 311 itself, plus kind 2u. The answer is
                // handled in onUseGoodsAck.
                if (getDaoJuShiZiJia(311ul) > 0)
                {
                    protoc.gameproto.UseGoodsReq data = new protoc.gameproto.UseGoodsReq();
                    data.id =CangKuSE.me.GetDaoJuOnlyID(311ul);
                    data.kind =2u;
                    Send(Protocol.UseGoodsReq, data);
                }
                else
                {
                    Warn("缺少初级狗粮");
                }
                break;
            case 2:
                if (getDaoJuShiZiJia(312ul) > 0)
                {
                    protoc.gameproto.UseGoodsReq data = new protoc.gameproto.UseGoodsReq();
                    data.id = CangKuSE.me.GetDaoJuOnlyID(312ul);
                    data.kind = 2u;
                    Send(Protocol.UseGoodsReq, data);
                }
                else
                {
                    Warn("缺少中级狗粮");
                }
                break;
            case 3:
                if (getDaoJuShiZiJia(313ul) > 0)
                {
                    protoc.gameproto.UseGoodsReq data = new protoc.gameproto.UseGoodsReq();
                    data.id = CangKuSE.me.GetDaoJuOnlyID(313ul);
                    data.kind = 2u;
                    Send(Protocol.UseGoodsReq, data);
                }
                else
                {
                    Warn("缺少高级狗粮");
                }
                break;
        }
    }

    void autoBattle()
    {
        // Below VIP 2 only a warning is shown, and isGJ is left as it is.
        if (PlayerSE.me.vipLevel < 2)
        {
            Warn("需要达到VIP2才能开启自动战斗");
        }
        else
        {
            Debug.Log("等级足够，可以开启自动战斗");
            // Each confirm flips isGJ. Switching it off also clears isAutoFuHo, while switching it
            // on leaves isAutoFuHo unchanged.
            BossWarSE.me.isGJ = !BossWarSE.me.isGJ;
            if (!BossWarSE.me.isGJ)
            {
                BossWarSE.me.isAutoFuHo = false;
            }
        }
        // Closes whether or not the VIP check passed.
        Close();
    }

    //使能改成亮色
    void changeState(Transform tra)
    {
        // Only swaps the sprite; UI_OnClick keeps the selected tier itself in select1 or select2.
        tra.FindChild("box").GetComponent<UISprite>().spriteName = "BSLightSelect";
    }

    void yinCanAll()
    {
        // Looks rows up by the names Number1 to Number4, so renaming a row breaks both this reset
        // and the matching UI_OnClick case.
        for (int i = 1; i <= 4; i++)
        {
            transform.FindChild("Number" + i).FindChild("box").GetComponent<UISprite>().spriteName = "BSBlackSelect";
        }
    }

    void yinCanAll2()
    {
        // Same reset for item rows Number5 to Number7, leaving the buff rows' highlight alone.
        for (int i = 5; i <= 7; i++)
        {
            transform.FindChild("Number" + i).FindChild("box").GetComponent<UISprite>().spriteName = "BSBlackSelect";
        }
    }

    //获取拥有道具数
    int getDaoJuShiZiJia(ulong _id)
    {
        // useDaoJu treats any count above 0 as enough to send a use request.
        return CangKuSE.me.GetDaojuCount(_id);
    }
}

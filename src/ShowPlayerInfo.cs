/*
 * A profile screen for either the local player or a visited player. onRegister caches the labels
 * and the five lineup slots and listens for friend-invite replies. InitData takes a
 * ViewPlayerPersonInfoAck and compares its player ID with PlayerSE.me.PlayerID. It then fills the
 * header fields, the lineup and the total power, using local data for the player's own profile and
 * the ack for a visitor. Clicks open arm details, the rank list, chat or the head picker, or send
 * a friend invite. The head picker reports back through CallBack.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using protoc.tableconfig;
using pEntitys.Config;
using System;
using pEntitys.xml;

public class ShowPlayerInfo : BaseView
{
    private GameObject visterGrpu;
    private GameObject mSelfGropu;
    private GameObject[] mJJWJGos;
    private UILabel mLabPlayerName;
    private UISprite mSprPlayerHeadImg;
    private UILabel mLabShengWang;
    private UILabel mLabChengJiuDian;
    private UILabel mLabShiLianPaiming;
    private UILabel mLabLianMeng;
    private UILabel mLabVipLevel;
    private UILabel mLabGuanZhi;
    private UILabel mLabTotalZhanli;
    private GameObject mBtnSelectImg2;

    private ArmObject[] mArms;
    private ulong mPlayerID;
    private ViewPlayerPersonInfoAck mVppInfo;
    private int mImageIndex=-1;
    /// <summary>
    /// The power bonus per skill, indexed by the skill's pinzhi minus 1, so pinzhi 1 adds 10 and
    /// pinzhi 5 adds 400.
    /// </summary>
    private int[] mZhanlis = new int[] { 10,50,100,200,400};
    /// <summary>
    /// A scratch list shared across arms: getSkill clears and refills it just before getZhanliSum
    /// reads it.
    /// </summary>
    private List<SkillConfig.skillItem> armSkills = new List<SkillConfig.skillItem>(16);

    /// <summary>
    /// 界面初始化赋值
    /// </summary>
    public override void onRegister()
    {    
        mJJWJGos = new GameObject[5];
        // Slots are named BtnWJ0 to BtnWJ4, and UI_OnClick parses the same digit back out of the
        // clicked name.
        for (int i = 0; i < mJJWJGos.Length; i++)
        {
            mJJWJGos[i] = transform.FindChild("JingJiGroup").FindChild("BtnWJ" + i.ToString()).gameObject;
        }
        mSelfGropu = transform.FindChild("btnSeleHeadImg").gameObject;
        visterGrpu = transform.FindChild("VisterGroup").gameObject;
        mBtnSelectImg2 = transform.FindChild("HeadImg").FindChild("HeadImage").gameObject;
        mLabShengWang = transform.FindChild("PlayerData").FindChild("Shengwang").GetComponent<UILabel>();
        mLabChengJiuDian = transform.FindChild("PlayerData").FindChild("ChengJiuDian").GetComponent<UILabel>();
        mLabShiLianPaiming = transform.FindChild("PlayerData").FindChild("ShiLianPaiming").GetComponent<UILabel>();
        mLabLianMeng = transform.FindChild("PlayerData").FindChild("LianMeng").GetComponent<UILabel>();
        mLabGuanZhi = transform.FindChild("PlayerData").FindChild("Guanzhi").GetComponent<UILabel>();
        mLabVipLevel = transform.FindChild("PlayerData").FindChild("Vip").GetComponent<UILabel>();
        mLabPlayerName = transform.FindChild("HeadImg").FindChild("PlyaerNameLab").GetComponent<UILabel>();
        mSprPlayerHeadImg = transform.FindChild("HeadImg").FindChild("HeadImage").GetComponent<UISprite>();
        mLabTotalZhanli = transform.FindChild("PlayerData").FindChild("TotalZhanli").GetComponent<UILabel>();
       
        reciveListener(ProtocType.InviteFriendsAck, onInviteFriendsAck);
    }
    /// <summary>
    /// 游戏左上角数据
    /// </summary>
    /// <param name="name">名字</param>
    /// <param name="headid">头像</param>
    /// <param name="curshengwang">声望</param>
    /// <param name="chengjiudian">成就点</param>
    /// <param name="slpaiming">试炼排名</param>
    /// <param name="lianmeng">联盟</param>
    /// <param name="guanzhi">官职</param>
    /// <param name="vip">vip几级</param>
    private void ShowPlayerData(string name, string headid, string curshengwang,string chengjiudian,string slpaiming,string lianmeng,string guanzhi,string vip)
    {
        // When mVppInfo is null, the name and head come from PlayerSE instead of the parameters.
        // InitData sets mVppInfo before calling this method, so on that path the parameters are
        // used.
        if (mVppInfo == null)//当时本人的时候显示最头像，自己可以修改头像
        {
            mLabPlayerName.text = PlayerSE.me.Data.playername;
            mSprPlayerHeadImg.spriteName = PlayerSE.me.headid.ToString();
        }
        else//访问他人时显示访问他人的头像
        {
            mLabPlayerName.text = name;
            mSprPlayerHeadImg.spriteName = headid;
        }
        // InitData passes the ack's exp value into this slot.
        mLabShengWang.text = curshengwang;
        mLabChengJiuDian.text = chengjiudian;
        mLabShiLianPaiming.text = slpaiming;
        // A null or empty alliance name falls back to a fixed placeholder text.
        if (lianmeng != string.Empty && lianmeng != null)
        {
            mLabLianMeng.text = lianmeng;
        }
        else
        {
            mLabLianMeng.text = "暂无加入联盟";
        }
        mLabGuanZhi.text = guanzhi;
        mLabVipLevel.text = vip;
    }
    /// <summary>
    /// 六个武将的信息
    /// </summary>
    /// <param name="arm">武将的数目</param>
    /// <param name="shuaiid">率领ID</param>
    private void ShowJJWJList(List<ArmRecord> arm,ulong shuaiid)
    {
        // mArms is rebuilt here, and BtnWJ clicks index into it, so slot i shows record i. The
        // slot array holds five entries.
        mArms = new ArmObject[arm.Count];
        for (int i = 0; i < arm.Count; i++)
        {
            mArms[i] = new ArmObject(arm[i]);
            mJJWJGos[i].SetActive(true);
            mJJWJGos[i].transform.FindChild("Name").GetComponent<UILabel>().text = mArms[i].Card.name;
            // The background sprite name is "b" plus the card's PinZhiID, so PinZhiID 3 selects
            // "b3".
            mJJWJGos[i].transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b" + mArms[i].Card.PinZhiID;
            // Only the arm whose id equals shuaiid gets its Tongshuai marker turned on.
            if (mArms[i].id == shuaiid)
            {
                mJJWJGos[i].transform.FindChild("Tongshuai").gameObject.SetActive(true);
            }
            
            //下载对应名字的图片
            WaitLoadHelper whpLoad = mJJWJGos[i].transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
            // The portrait is loaded from the card's ID string plus ".jpg".
            whpLoad.url = IDSE.me.GetIDString(mArms[i].Card.id) + ".jpg";
            whpLoad.Load();
        }
    }
    /// <summary>
    /// 点击武将详细按钮
    /// </summary>
    /// <param name="evt"></param>
    public override void UI_OnClick(NGUIEvent evt)
    {
        if (evt.Targert.name.StartsWith("BtnWJ"))
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // "BtnWJ2" becomes index 2 and selects mArms[2]. After sending the detail event, this
            // view pushes its own GameObject onto AppContext's stack.
            int index=int.Parse(evt.Targert.name.Replace("BtnWJ",string.Empty));
            dEvent(new WuJiangEvent(WuJiangEvent.XiangXi, mArms[index],gameObject));
            AppContext.me.PushObj(gameObject);
        }
        // BtnWJ names match no case below, so the switch does nothing for them.
        switch (evt.Targert.name)
        {
            case "btnJueWei":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PushObj(gameObject);
                UIShow(UI.JueweiDiaUI).MiniLoader().SetParent(UILayer.top).dEvent();
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Pops the stack. If a view is parked in WaitPlayerViewGameObject, it is
                // reactivated, this view closes, and the reference is cleared.
                AppContext.me.PopObj();
                if (AppContext.me.WaitPlayerViewGameObject != null)
                {
                    AppContext.me.WaitPlayerViewGameObject.SetActive(true);
                    Close();
                    AppContext.me.WaitPlayerViewGameObject = null;
                }
                else
                {
                    Close();
                }
                break;
            case "btnAddFriend":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // vistUserName is filled by InitData from the ack's player name, so the invite
                // targets the player being viewed.
                sendInviteFriendsReq(vistUserName);
                break;
            //点击人物头像将打开手动选择头像的界面
            case "HeadImage":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Visitors cannot reach this case, because InitData disables the head image
                // collider for them.
                TipOption tip = new TipOption("headimage", CallBack);
                UIShow(UI.SelectHeadImgDia).Params("headid", tip).SetParent(UILayer.top).MiniLoader().dEvent();
                break;
            case "btnSiLiao":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The viewed player's ID is narrowed to uint and passed to the chat view along
                // with their name.
                UIShow(UI.ChatUI).SetParent(UILayer.top).Params("toPlayerID", (uint)mVppInfo.info.playerid).Params("toPlayerName", mVppInfo.info.name).MiniLoader().dEvent();
                break;
            case "btnSeleHeadImg":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                TipOption tips = new TipOption("headimage", CallBack);
                UIShow(UI.SelectHeadImgDia).Params("headid", tips).SetParent(UILayer.top).MiniLoader().dEvent();
                break;            
        }
    }
    private void sendInviteFriendsReq(string friendName)
    {
        InviteFriendsReq req = new InviteFriendsReq();
        req.name = friendName;
        Send(ProtocType.InviteFriendsReq, req);
    }
    private void onInviteFriendsAck(ReviceEvent evt)
    {
        InviteFriendsAck VIReq = evt.GetMsg<InviteFriendsAck>();
        // Both outcomes are shown through the Error popup, and the success message names the
        // target player.
        if (ErrorCode(VIReq.err_no))
        {
            Error("申请" + VIReq.targetname + "成功,等待对方同意");
        }
        else
        {
            Error("申请失败");
        }
    }
    private void CallBack(List<object> Params)
    {
        // Params[0] is the 0-based tile index that SelectHeadImgUI adds. A non-negative value
        // refreshes the sprite from PlayerSE.me.headid, not from the index itself.
        mImageIndex = (int)Params[0];
        //替换头像
        if (mImageIndex >= 0)
        {
            mSprPlayerHeadImg.spriteName = PlayerSE.me.headid.ToString();
        }
    }
    //计算总的战力
    private int GetTotalZhanli(List<ArmObject> _armsList)
    {
        int zhanli=0;
        // Sums getZhanliSum over a copy of the given list.
        List<ArmObject> armslist = new List<ArmObject>(_armsList);
        for (int i = 0; i < armslist.Count; i++)
        {
            zhanli += getZhanliSum(armslist[i]);
        }
        return zhanli;
    }
    private void getSkill(ArmObject arm)
    {
        armSkills.Clear();
        //计算战斗力
        IEnumerable<SkillConfig.skillItem> Memumes = arm.HaveSkills;

        foreach (var item in Memumes)
        {
            armSkills.Add(item);
        }
    }
    //武将战斗力算法
    private int getZhanliSum(ArmObject arm)
    {
        getSkill(arm);
        // Adds the five attributes and then a bonus per skill. For example, 30+20+10+15+25 = 100;
        // with skills of pinzhi 2 and 4 that adds 50 and 200, giving 350.
        int zhanli = (int)(arm.Record.wu + arm.Record.fang + arm.Record.minjie + arm.Record.zhi + arm.Record.ren);
        for (int i = 0; i < armSkills.Count; i++)
        {
            // pinzhi must be 1 to 5 to fall inside mZhanlis.
            zhanli += mZhanlis[(armSkills[i].pinzhi - 1)];
        }
        return zhanli;
    }
    private string vistUserName;
    public override void InitData(Dictionary<string, object> objects)
    {
        if (!objects.ContainsKey("info"))
        {
            // Without "info", the view keeps whatever its prefab shows.
            return;
        }
        mVppInfo = (ViewPlayerPersonInfoAck)objects["info"];
        string head = string.Empty;
        // Viewing yourself shows the self group and uses the local head ID. Viewing others shows
        // the visitor group and turns off head editing.
        if (mVppInfo.info.playerid == PlayerSE.me.PlayerID)//人物就是自己
        {
            mSelfGropu.SetActive(true);
            visterGrpu.SetActive(false);
            head = PlayerSE.me.headid.ToString();
        }
        else
        {
            mSelfGropu.SetActive(false);
            visterGrpu.SetActive(true);
            head = mVppInfo.info.head_pic_id.ToString();//访问玩家头像
            mBtnSelectImg2.GetComponent<BoxCollider>().enabled = false;//不能修改别人头像
        }
        string exp= mVppInfo.info.exp.ToString();
        string chengjiudian = mVppInfo.info.chenjiudian.ToString();
        string slpaiming = mVppInfo.info.shilianrank.ToString();
        string lianmengname = mVppInfo.info.lianmengname;
        string titleneme = string.Empty;
        if (mVppInfo.info.playerid == PlayerSE.me.PlayerID)
        {
            // The rank name comes from PlayerLevelRecords keyed by a title ID: the local title_id
            // for yourself, or the ack's titleid for a visitor.
            titleneme = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[(int)PlayerSE.me.title_id].name;
        }
        else
        {
            titleneme = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[(int)mVppInfo.info.titleid].name;
        }
        string vip = mVppInfo.info.viplevel.ToString();
        string playername= mVppInfo.info.name;
        vistUserName = playername;
        ShowPlayerData(playername, head, exp, chengjiudian, slpaiming, lianmengname, titleneme, vip);

        if (mVppInfo.info.playerid == PlayerSE.me.PlayerID)
        {
            List<ArmRecord> records = new List<ArmRecord> {

            };
            // The local lineup comes from formation key 1u in ArmSE.me.BianDuiDict, and its
            // shuaiID marks the leader.
            ulong _ShuaiID=ArmSE.me.BianDuiDict[1u].shuaiID;
            foreach (var item in ArmSE.me.BianDuiDict[1u].Arms)
            {
                records.Add(item.Record);
            }
            ShowJJWJList(records, _ShuaiID);
            mLabTotalZhanli.text = GetTotalZhanli(ArmSE.me.BianDuiDict[1u].Arms).ToString();
        }
        else
        {
            // A visitor's lineup and leader come from the ack. ArmObjects are built again here
            // only to compute the total power.
            ShowJJWJList(mVppInfo.arm, mVppInfo.main_id);
            List<ArmObject> armslist = new List<ArmObject>();
            for (int i = 0; i < mVppInfo.arm.Count; i++)
            {
                ArmObject arm = new ArmObject(mVppInfo.arm[i]);
                armslist.Add(arm);
            }
            mLabTotalZhanli.text = GetTotalZhanli(armslist).ToString();
        }
    }
}

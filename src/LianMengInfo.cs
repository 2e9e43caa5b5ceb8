/*
 * Shows the player's own alliance summary and offers leaving or disbanding it. InitData takes the
 * member list under "myLianMengList", counts members by zhiwei in jieXiMyLiangMeng, and writes the
 * leader names and per-rank contribution requirements into labels. onRegister shows the disband
 * button to zhiwei 1 and the leave button to everyone else, and registers the disband and
 * member-operation acks. Both actions go through a YesOrNo confirmation before sending. A
 * successful ack raises LiangMengJieSanChengGong, clears PlayerSE.me.LianMengData and closes the
 * screen.
 */
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using UnityEngine;

public class LianMengInfo : BaseView
{
    TipOption option = null;
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("callback"))
        {
            option = (TipOption)objects["callback"];

        }
        if (objects.ContainsKey("myLianMengList"))
        {
            // Counting and label filling run at once, so the labels are filled only when this key
            // is present.
            _data = (List<protoc.gameproto.LianMengMemberData>) objects["myLianMengList"];
            jieXiMyLiangMeng();
        }
    }
    private SelfLianMengData myData;
    List<LianMengMemberData> _data;
    /// <summary>
    /// Per-zhiwei member counters filled by jieXiMyLiangMeng. They start at zero and only grow.
    /// </summary>
    int menNum;
    int fuMenNum;
    int ciuNum;
    int zhongNum;
    int gongNum;
    int jinYenNum;
    int centerNum;

    int allNum;//联盟成员总数

    /// <summary>
    /// Default text shown when the list has no member with zhiwei 1 or 2.
    /// </summary>
    string menZhuStr = "无";
    string fuMenZhuStr1 = "无";
    string fuMenZhuStr2 = "无";
    /// <summary>
    /// Sums of configured slot counts. Each member with zhiwei 3 to 6 adds that rank's count at the
    /// alliance's level; for example, three zhiwei 3 members with a configured count of 5 give
    /// centerNumAll 15.
    /// </summary>
    int zhongNumAll;
    int jinYenNumAll;
    int centerNumAll;
    int gongNumAll;

    /// <summary>
    /// Set to e_tuimeng just before the leave request; the ack reads its own etype rather than this
    /// field.
    /// </summary>
    E_OPERATE_MEMBER _etype;
    public override void onRegister()
    {
        base.onRegister();
        this.reciveListener(ProtocType.JieShanLianMengAck, new BaseCommand.ReviceEventCallback(this.onJieShanLianMengAck));
        reciveListener(ProtocType.ManagerLianMengMemberAck, onManagerLianMengMemberAck);
        // Rank 1, whose member name jieXiMyLiangMeng writes into the MengZhu label, gets the
        // disband button; every other rank gets the leave button.
        if (PlayerSE.me.LianMengData.zhiwei == 1)
        {
            transform.FindChild("btnJieSao").gameObject.SetActive(true);
            transform.FindChild("btnTuMeng").gameObject.SetActive(false);
        }
        else
        {
            transform.FindChild("btnJieSao").gameObject.SetActive(false);
            transform.FindChild("btnTuMeng").gameObject.SetActive(true);
        }

    }
    /// <summary>
    /// 联盟成员操作请求 开除退盟
    /// </summary>
    /// <param name="_chaozuoid"></param>
    /// <param name="_etype"></param>
    /// <param name="_zhiwei"></param>
    private void sendManagerLianMengMemberReq(ulong _chaozuoid, E_OPERATE_MEMBER _etype, uint _zhiwei)
    {
        Debug.Log("联盟成员操作协议发送");
        ManagerLianMengMemberReq _vo=new ManagerLianMengMemberReq();
        _vo.etype = _etype;
        Send(ProtocType.ManagerLianMengMemberReq,_vo);
    }
    /// <summary>
    /// 接受联盟成员操作协议返回 开除 退盟
    /// </summary>
    /// <param name="evt"></param>
    private void onManagerLianMengMemberAck(ReviceEvent evt)
    {
        ManagerLianMengMemberAck _vo=evt.GetMsg<ManagerLianMengMemberAck>();
        // Leaving only clears the local alliance and closes the screen when the server accepts it.
        bool ok = ErrorCode(_vo.error_no);
        if (_vo.etype == E_OPERATE_MEMBER.e_tuimeng && ok)
        {
            // id is zeroed before the reference is dropped, so any other holder of the same object
            // also sees 0.
            PlayerSE.me.LianMengData.id = 0;
            PlayerSE.me.LianMengData = null;
            // Raises the same event as a successful disband, so listeners receive leaving and
            // disbanding alike.
            dEvent(new LiangMenEvent(LiangMenEvent.LiangMengJieSanChengGong, null, null));
            Close();
        }
        // The success warning shows for any accepted operation, including a leave that has just
        // closed the screen.
        if (ok)
        {
            Warn("操作联盟成员成功");
        }
    }
    private void jieXiMyLiangMeng()
    {
        if (_data != null)
        {
            foreach (var item in _data)
            {
                uint _zhiwei = item.zhiwei;
                switch (_zhiwei)
                {
                    // If more than one member has zhiwei 1, only the last name in list order is
                    // kept, while menNum counts them all.
                    case 1:  //盟主
                        menZhuStr = item.membername;
                        menNum+=1;
                        break;
                    case 2://副盟主
                        fuMenNum+=1;
                        // The first two zhiwei 2 members fill the two labels in list order; a
                        // third one is counted but not shown.
                        if (fuMenNum == 1)
                        {
                            fuMenZhuStr1 = item.membername;
                        }
                        if (fuMenNum == 2)
                        {
                            fuMenZhuStr2 = item.membername;
                        }
                        break;
                    case 3://核心
                        centerNum+=1;

                        // The slot count is looked up again through getLianMengLevelForCout for
                        // each member and added once per member.
                        centerNumAll += getLianMengLevelForCout(3);
                        break;
                    case 4://精英
                        jinYenNum+=1;

                        jinYenNumAll += getLianMengLevelForCout(4);
                        break;
                    case 5://高级
                        gongNum+=1;

                        gongNumAll += getLianMengLevelForCout(5);
                        break;
                    case 6://中级
                        zhongNum+=1;

                        zhongNumAll += getLianMengLevelForCout(6);
                        break;
                    // zhiwei 0 is counted but gets no slot sum; values above 6 are ignored.
                    case 0://次级成员
                        ciuNum+=1;
                        break;
                    default:
                        break;
                }

            }
            showUIInfo();
        }
    }
    /// <summary>
    /// 获取联盟等级，获取职位数
    /// </summary>
    /// <param name="_zhiWei"></param>
    /// <returns></returns>
    private int getLianMengLevelForCout(uint _zhiWei)//得到某联盟等级对应的职位数量
    {
        // Takes the config entries for the alliance's current level and returns count from the
        // first entry whose zhiwei matches. With no match or a null dictionary it returns 0, and
        // the indexer throws KeyNotFoundException when the level has no entry.
        uint _lianMengLevel=PlayerSE.me.LianMengData.level;
        Dictionary<int, List<pEntitys.xml.LianMengConfig.lianmenglevel>> dict = ConfigController.me.LoadConfig<pEntitys.xml.LianMengConfig>().lianmenglevelDict;
        if (dict!=null)
        {
            List<pEntitys.xml.LianMengConfig.lianmenglevel> _lmConfig=dict[(int)_lianMengLevel];
            for (int i = 0; i < _lmConfig.Count; i++)
            {
                if (_lmConfig[i].zhiwei == _zhiWei)
                {
                    return _lmConfig[i].count;
                }
            }
        }
        return 0;
    }

    private void showUIInfo()
    {
        Transform _myInfo = transform.FindChild("Use");
        _myInfo.FindChild("MengZhu").GetComponent<UILabel>().text = menZhuStr;
        _myInfo.FindChild("FuMengZhu").GetComponent<UILabel>().text = fuMenZhuStr1;
        _myInfo.FindChild("FuMengZhu2").GetComponent<UILabel>().text = fuMenZhuStr2;


        // Each label reads exp for zhiwei 3 to 6 from zhiweitoexpDict, loading the config once per
        // line, so those four keys must exist.
        _myInfo.FindChild("center").GetComponent<UILabel>().text = "贡献要求:" + ConfigController.me.LoadConfig<pEntitys.xml.LianMengConfig>().zhiweitoexpDict[3].exp;

        _myInfo.FindChild("JinYin").GetComponent<UILabel>().text = "贡献要求:" + ConfigController.me.LoadConfig<pEntitys.xml.LianMengConfig>().zhiweitoexpDict[4].exp;

        _myInfo.FindChild("GaoJi").GetComponent<UILabel>().text = "贡献要求:" + ConfigController.me.LoadConfig<pEntitys.xml.LianMengConfig>().zhiweitoexpDict[5].exp;

        _myInfo.FindChild("ZhongJi").GetComponent<UILabel>().text = "贡献要求:" + ConfigController.me.LoadConfig<pEntitys.xml.LianMengConfig>().zhiweitoexpDict[6].exp;


    }
    private void sendonJieShanLianMengReq()
    {
        JieShanLianMengReq _vo = new JieShanLianMengReq();
        Send(ProtocType.JieShanLianMengReq, _vo);


    }
    private void onJieShanLianMengAck(ReviceEvent evt)
    {
        JieShanLianMengAck _vo = evt.GetMsg<JieShanLianMengAck>();
        // Failure shows its own message here, while the leave ack leaves failure handling to
        // ErrorCode alone.
        if (ErrorCode(_vo.error_no))
        {
            Error("成功解散联盟");
            dEvent(new LiangMenEvent(LiangMenEvent.LiangMengJieSanChengGong, null, null));
            PlayerSE.me.LianMengData = null;
            Close();
        }
        else
        {
            Error("解散联盟失败");
        }

    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam("close");
                option.Run();
                Close();
					
                break;
            case "btnTuMeng":  //退盟
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Nothing is sent until the player confirms; only the Yes callback onYes2 sends
                // the leave request.
                YesOrNo("退出联盟","你确定退出该联盟吗",onYes2);

                break;
            case "btnJieSao":  //解散联盟
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                YesOrNo("解散联盟","解散后联盟将不复存在，你的联盟身份清0，联盟贡献度清0，确定吗？",onYes);
                break;
        }
    }
    private void onYes(List<object> Params)
    {
        sendonJieShanLianMengReq();
    }
    private void onYes2(List<object> Params)
    {
        _etype = E_OPERATE_MEMBER.e_tuimeng;
        // Passes the alliance's id and the player's own zhiwei along with e_tuimeng.
        sendManagerLianMengMemberReq(PlayerSE.me.LianMengData.id, _etype, PlayerSE.me.LianMengData.zhiwei);
    }
}

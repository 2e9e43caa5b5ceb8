/*
 * Shows one stage of a chapter and starts either a fight or a sweep for it. InitData must run
 * before any click, because it stores the StepItem that both buttons read. It also fills the
 * labels and decides whether the sweep button shows, using the step cache that TueiTuUI filled
 * from ReadDareStepsAck. A fight sends DareReq, and the window closes itself in onDareAck. A sweep
 * opens the sweep window, and that window's close callback also closes this one.
 */
using UnityEngine;
using System.Collections.Generic;
using pEntitys.xml;
using protoc;
using protoc.gameproto;

/// <summary>
/// 关卡信息：名称、描述、奖励、今日次数；挑战发送 DareReq（战报随后以 ReoprtWarLog 到达，
/// 星级与奖励以 DareAwardResultNtf 到达），扫荡打开扫荡界面
/// </summary>
public class TueiTuLevelInfoWinT : BaseView
{
    /// <summary>
    /// Config row of the shown stage, set once in InitData; its id and name feed both the fight
    /// request and the sweep window.
    /// </summary>
    private TuituConfig.StepItem _mStepItem;

    public override void onRegister()
    {
        base.onRegister();
        reciveListener(ProtocType.DareAck, this.onDareAck);
    }

    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        _mStepItem = (TuituConfig.StepItem)objects["StepItem"];
        transform.FindChild("Name").GetComponent<UILabel>().text = _mStepItem.name;
        transform.FindChild("Desc").GetComponent<UILabel>().text = _mStepItem.desc;
        // The two counts are joined as text, so curCount 2 and maxCount 5 show as 2/5.
        transform.FindChild("Count").GetComponent<UILabel>().text = objects["curCount"] + "/" + objects["maxCount"];
        string award = string.Empty;
        // Each comma-separated entry needs at least three colon-separated integers, in the order
        // JiangliItem takes (type, id, number, as in TueiTuTongGuanMM). For example,
        // "1:1001:5,2:2002:10" gives two item texts, joined with no separator. Extra parts are
        // ignored; fewer parts or non-numeric parts throw.
        foreach (string a in _mStepItem.award.Split(','))
        {
            string[] s = a.Split(':');
            award += new JiangliItem(int.Parse(s[0]), int.Parse(s[1]), int.Parse(s[2])).toString();
        }
        transform.FindChild("Award").GetComponent<UILabel>().text = award;
        // 只有已通关（有星）的关卡可以扫荡
        EveryStep step = TueiTuSE.me.cachSteps.Find(e => e.step_id == _mStepItem.id);
        transform.FindChild("btnSaoDang").gameObject.SetActive(step != null && step.score > 0);
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnFight":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                DareReq req = new DareReq();
                // TueiTuUI sets curcity when this chapter's steps are read, so the request names
                // the chapter the stage list came from.
                req.city_id = (int)PlayerSE.me.curcity;
                req.step_id = _mStepItem.id;
                Send(ProtocType.DareReq, req);
                break;
            case "btnSaoDang":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.TueiTuSaoDangWin).MiniLoader().SetParent(UILayer.top).
                    Params("levelName", _mStepItem.name).
                    Params("step", _mStepItem.id).
                    Params("totalBinLi", (int)PlayerSE.me.Data.binglizhi).
                    Params("cityId", (int)PlayerSE.me.curcity).
                    Params("callback", new TipOption(string.Empty, onSaoDangClose)).
                    dEvent();
                break;
            case "btnQuit":
                this.Close();
                break;
        }
    }

    /// <summary>
    /// Closes this window once the sweep window closes; the callback's parameter list is not read.
    /// </summary>
    private void onSaoDangClose(List<object> Params)
    {
        this.Close();
    }

    private void onDareAck(ReviceEvent evt)
    {
        // The window closes only when ErrorCode returns true for err_no; otherwise it stays open.
        if (ErrorCode(evt.GetMsg<DareAck>().err_no))
        {
            this.Close();
        }
    }
}

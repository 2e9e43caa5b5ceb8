/*
 * Shows the chapter-clear reward, then closes itself and the stage-list window together. The two
 * labels take their text straight from the cityID and nextMapID parameters, which must be strings
 * or the casts throw. The reward list is read from PlayerSE.me.dareAwardResult rather than from
 * the parameters, so that result must already be stored when this view opens.
 */
using System.Collections.Generic;

/// <summary>
/// 章节通关奖励：显示通关的章节、开启的下一章与最后一战的奖励；关闭后回到征战地图
/// </summary>
public class TueiTuTongGuanMM : BaseView
{
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        transform.FindChild("City").GetComponent<UILabel>().text = (string)objects["cityID"];
        transform.FindChild("NextCity").GetComponent<UILabel>().text = (string)objects["nextMapID"];
        string award = string.Empty;
        foreach (protoc.gameproto.TeXiaoItem item in PlayerSE.me.dareAwardResult.item)
        {
            award += new JiangliItem((int)item.itemtype, item.id, item.number).toString();
        }
        transform.FindChild("Award").GetComponent<UILabel>().text = award;
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        if (evt.Targert.name == "btnOk" || evt.Targert.name == "btnQuit")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // 通关面板只出现一次（openTongGuanPanel 已置位），关闭时连同关卡界面一起关闭
            TueiTuSE.me.levelWinObj.GetComponent<TueiTuLevelControl>().Close();
            this.Close();
        }
    }
}

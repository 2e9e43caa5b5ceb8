/*
 * Shows the end-of-battle result panel. onRegister finds the panel parts and decides whether the
 * replay button is shown; Show picks the win or loss art from the war log, plays both animations,
 * dispatches ResultBegin and starts a close timer. The panel leaves through fightUi.onEnd, from a
 * btnEnd click or after the timer, or through fightUi.onRePlay from btnRePlay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using pEntitys;
using pEntitys.Config;
using protoc.gameproto;
using protoc.tableconfig;
using UnityEngine;

public class FightResult:BaseView
{
    GameObject btnReplayObj;

    Animation result1;
    Animation result2;

    public FightUI fightUi;

    public UISprite labBigFont;
    public UISprite txtBaiBei;
    public UISprite txtShengLi;
    public UISprite txtWanCheng;

    public override void onRegister()
    {
        base.onRegister();
        labBigFont = this.transform.FindChild("Right").FindChild("labBigFont").GetComponent<UISprite>();
        result1 = this.transform.FindChild("Right").GetComponent<Animation>();

        txtBaiBei = this.transform.FindChild("Left").FindChild("txtBaiBei").GetComponent<UISprite>();
        txtShengLi = this.transform.FindChild("Left").FindChild("txtShengLi").GetComponent<UISprite>();
        result2 = this.transform.FindChild("Left").GetComponent<Animation>();

        btnReplayObj = this.transform.FindChild("Right").FindChild("btnRePlay").gameObject;
        // Replay is shown whenever isGuid is false; while it is true, the button appears only once
        // task 646 is in EndTasks.
        if (!AppContext.me.isGuid)
        {
            btnReplayObj.SetActive(true); 
            return;
        }
        if (AppContext.me.EndTasks.Contains(646))
        {
            btnReplayObj.SetActive(true);
        }
        else
        {
            btnReplayObj.SetActive(false);
        }
    }

    /// <summary>
    /// WaitForSeconds(10) keeps the panel open for ten seconds, then hides it and ends the battle
    /// the same way btnEnd does.
    /// </summary>
    IEnumerator yiedCloseView()
    {
        yield return new WaitForSeconds(10);
        this.Visable = false;
        this.fightUi.onEnd();
    }

    ReoprtWarLog _log;
    public void Show(ReoprtWarLog log)
    {
        _log = log;
        WarArm arm = null;

        foreach (WarArm a in log.our.arm_queue)
        {
            if (a.obj_id == log.our.main_arm)
            {
                arm = a;
                break;
            }
        }

        // Both groups of reasons follow the same rule: if the local player won, txtShengLi and the
        // labshengli2 sprite are shown, otherwise txtBaiBei and labshibai2. A reason outside these
        // four cases leaves the panel as it was last set.
        var winnid=_log.result.winner_id;
        var user_player_id = PlayerSE.me.PlayerID;
        switch (_log.result.result)
        {
            case WAR_RESULT_REASON.e_ji_tui_zhu_shuai:
            case WAR_RESULT_REASON.e_zhan_ju_you_shi:

                if (winnid != user_player_id)
                {
                    txtBaiBei.gameObject.SetActive(true);
                    txtShengLi.gameObject.SetActive(false);
                    labBigFont.spriteName = "labshibai2";
                }
                else
                {
                    txtShengLi.gameObject.SetActive(true);
                    txtBaiBei.gameObject.SetActive(false);
                    labBigFont.spriteName = "labshengli2";
                }

                break;
            case WAR_RESULT_REASON.e_zhan_ju_rou_shi:
            case WAR_RESULT_REASON.e_zhu_shuai_bei_ji_tui:
                if (winnid != user_player_id)
                {
                    txtBaiBei.gameObject.SetActive(true);
                    txtShengLi.gameObject.SetActive(false);
                    labBigFont.spriteName = "labshibai2";
                }
                else
                {
                    txtShengLi.gameObject.SetActive(true);
                    txtBaiBei.gameObject.SetActive(false);
                    labBigFont.spriteName = "labshengli2";
                }
                break;
        }
        this.Visable = true;
        result1.Play();
        result2.Play();
        dEvent(new FightEvent(FightEvent.ResultBegin));
        StartCoroutine(yiedCloseView());
    }

    private void onPicLoaded(NbLab.U3D.Event.CEvent eCEvent)
    {
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        // Both buttons are matched by the clicked object's name, so renaming them in the scene
        // bypasses these branches.
        if (evt.Targert.name == "btnEnd")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            this.Visable = false;
            this.fightUi.onEnd();
        }

        if (evt.Targert.name == "btnRePlay")
        {
            // Replay clicks are ignored while the guide UI is running.
            if (AppContext.me.GuidUI.isRunging) return;
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            this.Visable = false;
            this.fightUi.onRePlay();
        }
    }
}

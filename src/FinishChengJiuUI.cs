/*
 * Shows an achievement-finished popup. Show reads the entry for the given id from
 * ChengjiuSE.me.CJDict, puts its name, description and count into three labels, plays the reward
 * sound and the FX particle system, and activates the view. Clicking BtnQuit hides the view and
 * raises FinishChengJiuEnd.
 */
using UnityEngine;

public class FinishChengJiuUI : BaseView
{
    GameObject mEffectObj;
    UILabel mLabCJName;
    UILabel mLabCJDesc;
    UILabel mLabCJcount;

    /// <summary>
    /// Caches the three labels and the FX object that Show writes to, so it has to run before Show.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();
        mLabCJName = transform.FindChild("ChengJiuName").GetComponent<UILabel>();
        mLabCJDesc = transform.FindChild("ChengJiuDesc").GetComponent<UILabel>();
        mLabCJcount = transform.FindChild("ChengJiuCount").GetComponent<UILabel>();
        mEffectObj = transform.FindChild("FX").gameObject;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        vEvent(new TipEvent(TipEvent.FinishChengJiuEnd));
    }

   

    public void Show(int chengjiuid)
    {
        PlaySoundEff(MusicManagerUI.me.MusicGetReward);
        // The id must be a key of CJDict; an absent key makes the indexer throw before anything is
        // shown.
        ChengJiuDataObj dataobj = ChengjiuSE.me.CJDict[chengjiuid];
        mLabCJName.text = dataobj.name;
        mLabCJDesc.text = dataobj.desc;
        mLabCJcount.text = dataobj.chengjiucount.ToString();
        ParticleSystem ps = mEffectObj.GetComponent<ParticleSystem>();
        // Play is called only when the effect is stopped or paused, so a second Show leaves a
        // running effect alone.
        if (!ps.isPlaying || ps.isPaused)
        {
            ps.Play();
        }
        gameObject.SetActive(true);
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "BtnQuit":
                Hide();
                break;
            default:
                break;
        }
    }
}

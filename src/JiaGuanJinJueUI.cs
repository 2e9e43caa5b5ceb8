/*
 * Shows a title-advance popup in two stages. Show writes the title name from PlayerLevelConfig,
 * hides the content, starts the light animation and sets waitplay. While waitplay is set, Update
 * checks the animation every frame, and once it has stopped AniStop hides the light and reveals
 * the content. Any click on the view hides it and raises EndJiaGuanJinJue.
 */
using UnityEngine;




using pEntitys.Config;
using protoc.tableconfig;
using protoc;

public class JiaGuanJinJueUI : BaseView
{
    public GameObject context;
    public UILabel labName;
    public Animation light;
    /// <summary>
    /// True from Show until AniStop runs, and only then does Update poll the animation.
    /// </summary>
    bool waitplay=false;

    public override void onRegister()
    {
        base.onRegister();
        context = transform.FindChild("context").gameObject;
        labName = context.transform.FindChild("labName").GetComponent<UILabel>();
        light = transform.FindChild("effect").FindChild("light").GetComponent<Animation>();
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        Hide();
        vEvent(new TipEvent(TipEvent.EndJiaGuanJinJue));
    }


    public void Show(int titleid)
    {
        // titleid is used as a key into PlayerLevelRecords, so it must exist there.
        this.labName.text = ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords[titleid].name;
        this.context.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
        // The light is made active first: an inactive object's animation does not play.
        light.gameObject.SetActive(true);
        light.Play();
        waitplay = true;
    }

    public void AniStop() {
        waitplay = false;
        light.gameObject.SetActive(false);
        this.context.gameObject.SetActive(true);
    }

    public void Hide()
    {
        // The light is deactivated too, so a later Show starts the animation from an inactive
        // light again.
        this.context.gameObject.SetActive(false);
        light.gameObject.SetActive(false);
        this.gameObject.SetActive(false);
    }

    public override void Update()
    {
        base.Update();
        if (waitplay)
        {
            if (!light.isPlaying)
            {
                AniStop();
            }
        }
    }
}

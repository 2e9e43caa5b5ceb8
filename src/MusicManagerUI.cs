/*
 * Plays game audio in response to events, routing each to one of three AudioSources: background,
 * effects and movement. onRegister subscribes the handlers to three AudioEvent types. It also
 * seeds the PlayerPrefs on/off flags and shows or hides the matching child objects. Each handler
 * loads a clip by name from Resources/AudioClipMp and assigns it to its source before playing it.
 */
using System.Collections.Generic;
using UnityEngine;
using NbLab.U3D.Event;
public class MusicManagerUI : BaseView
{
    public static readonly MusicManagerUI me = new MusicManagerUI();
    public AudioSource mBGaudioSource;
    public AudioSource mFXaudioSource;
    public AudioSource mMoveaudioSource;
    /// <summary>
    /// Clip names; a name resolves to the asset at Resources/AudioClipMp/&lt;name&gt; when passed
    /// through GetAudioClipByName.
    /// </summary>
    public string mBGMusic = "bgm2";
    public string mFightMusic = "fight";
    public string MusicButton ="buttonfx";
    public string MusicbuFf = "buff";
    public string MusicbuFfdebuff = "debuff";
    public string MusicUseguhunStore = "usegunhun";
    public string MusicAfterAddJueWei = "addjuewei";
    public string MusicOpenMarket = "market";
    public string MusicUpgradeBuild = "updatebuild";
    public string MusicQHSuc = "qhsucfx";
    public string MusicGetAchievement = "getach";
    public string MusicGetReward = "getreward";
    public string MusicPlayRHFx = "ronghunfx";
    public string zf战法伤害 = "zhanfahurt";
    public string zb战败退场 = "losegame";
    public string sf施放闪光 = "shifangshanguang";
    public string act普通攻击 = "normalact";
    public string qg枪弓兵移动 = "qianggongmove";
    public string Musiczhiliao = "zhiliao";
    public string jc计策伤害 = "jicehurt";
    public string qb骑兵移动 = "qibingmove";
    public string bei攻击 = "deact";
    public override void onRegister()
    {
        base.onRegister();
        addEventListener(AudioEvent.PlayBGMusic, onPlayBGMusic);
        addEventListener(AudioEvent.PlayFXMusic, onPlayFXMusic);
        addEventListener(AudioEvent.PlayMoveMusic, onPlayMoveMusic);
        // Missing keys default to 1, so sound starts enabled on first launch; the checks below
        // treat only 0 as off.
        if (!PlayerPrefs.HasKey("BGMOnOff"))
        {
            PlayerPrefs.SetInt("BGMOnOff", 1); 
        }
        if (!PlayerPrefs.HasKey("EffSoundOnOff"))
        {
            PlayerPrefs.SetInt("EffSoundOnOff", 1); 
        }
        if (PlayerPrefs.GetInt("BGMOnOff")==0)
        {
            // Turning off the child object silences its AudioSource; any stored value other than 0
            // takes the else branch.
            transform.FindChild("BGMusic").gameObject.SetActive(false);
        }
        else
        {
            transform.FindChild("BGMusic").gameObject.SetActive(true);
            transform.FindChild("BGMusic").GetComponent<AudioSource>().Play();
        }
        if (PlayerPrefs.GetInt("EffSoundOnOff")==0)
        {
            // The single EffSoundOnOff flag controls both the effects child and the movement
            // child.
            transform.FindChild("FXMusic").gameObject.SetActive(false);
            transform.FindChild("MoveMusic").gameObject.SetActive(false);
        }
        else
        {
            transform.FindChild("FXMusic").gameObject.SetActive(true);
            transform.FindChild("MoveMusic").gameObject.SetActive(true);
        }
    }
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
    }
    AudioClip GetAudioClipByName(string clipname)
    {
        // If no asset exists at this path, or the asset is not an AudioClip, the result is null
        // and callers assign a null clip.
        AudioClip clipbg = Resources.Load("AudioClipMp/" + clipname) as AudioClip;  
          return clipbg;
    }
    void onPlayBGMusic(CEvent evt)
    {
        AudioEvent evData = evt.toEvent<AudioEvent>();
        // Replaces the current background clip and restarts playback from the beginning.
        mBGaudioSource.clip = GetAudioClipByName(evData.MusicClipStr);
        mBGaudioSource.Play();
    }
   void onPlayFXMusic(CEvent evt)
    {
        AudioEvent evData = evt.toEvent<AudioEvent>();
       mFXaudioSource.clip = GetAudioClipByName(evData.MusicClipStr);
       // PlayOneShot lets overlapping effects sound together instead of cutting each other off.
       mFXaudioSource.PlayOneShot(mFXaudioSource.clip);
        
    }
   void onPlayMoveMusic(CEvent evt)
   {
       AudioEvent evData = evt.toEvent<AudioEvent>();
       mMoveaudioSource.clip = GetAudioClipByName(evData.MusicClipStr);
       mMoveaudioSource.loop = evData.isLoop;
       // isLoop true starts looped playback, while false stops the source, so a non-loop event
       // silences movement rather than playing it once.
       if (evData.isLoop)
       {
           mMoveaudioSource.Play();
       }
       else
       {
           mMoveaudioSource.Stop();
       }
   }
}

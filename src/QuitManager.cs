/*
 * Runs the quit dialog, which also holds the background-music and sound-effect toggles. onRegister
 * reads the BGMOnOff and EffSoundOnOff PlayerPrefs to set each checkbox's Checkmark. Clicks flip
 * those prefs, the checkmarks, and the BGMusic and FXMusic children of the object tagged
 * MuisicControl. Confirming calls the SDK's exitSDK and then Application.Quit, while the other
 * buttons close the dialog or open the debug view.
 */
using UnityEngine;
public class QuitManager : BaseView
{
	private GameObject mBGMobj;
	private GameObject mEffSoundObj;

	public QuitManager()
		: base()
	{
	}

	public override void onRegister()
	{
		base.onRegister();
		this.mBGMobj = this.transform.FindChild ("MuiscGroup").FindChild ("BGMusicCBox").gameObject;
		this.mEffSoundObj = this.transform.FindChild ("MuiscGroup").FindChild ("EffSoundCheckbox").gameObject;
		// Adds 10000 to the dialog's NGUI depth so it draws above other panels.
		NGUITools.AdjustDepth (gameObject, 10000);
		// A missing key reads as 0, so on first run both checkmarks start cleared.
		if(PlayerPrefs.GetInt("BGMOnOff")==1)
		{
			mBGMobj.transform.FindChild ("Checkmark").gameObject.SetActive (true);
		}else
		{
			mBGMobj.transform.FindChild ("Checkmark").gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("EffSoundOnOff")==1)
		{
			mEffSoundObj.transform.FindChild ("Checkmark").gameObject.SetActive (true);
		}else
		{
			mEffSoundObj.transform.FindChild ("Checkmark").gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Applies both saved prefs to the tagged music object. A value of 0 disables a child and any
	/// other value enables it, and an enabled BGMusic is also restarted.
	/// </summary>
	private void ControlMusic()
	{
		GameObject bgObj = GameObject.FindGameObjectWithTag ("MuisicControl");
		if(PlayerPrefs.GetInt("BGMOnOff")==0)
		{
			bgObj.transform.FindChild ("BGMusic").gameObject.SetActive (false);
		}else
		{
			bgObj.transform.FindChild ("BGMusic").gameObject.SetActive (true);
			(bgObj.transform.FindChild ("BGMusic").GetComponent<AudioSource> ()).Play ();
		}
		if(PlayerPrefs.GetInt("EffSoundOnOff")==0)
		{
			bgObj.transform.FindChild ("FXMusic").gameObject.SetActive (false);
		}else
		{
			bgObj.transform.FindChild ("FXMusic").gameObject.SetActive (true);
		}
	}
	
	public override void UI_OnClick(NGUIEvent evt)
	{
		base.UI_OnClick(evt);
		Transform trans = (Transform)evt.Targert.transform;
		// The tagged object is looked up on every click, and only the music cases use it.
		GameObject bgObj = GameObject.FindGameObjectWithTag ("MuisicControl");
		switch (evt.Targert.name) {
		case "btnQuit":
			Close ();
			break;
		case "btnSure":
			// With no SDK set, exitSDK is skipped but the app still quits.
			if(AppContext.me.Sdk!=null)
			{
				AppContext.me.Sdk.exitSDK();
			}
			Application.Quit();
			break;
		case "btnCancle":
			Close();
			break;
		case "Title":
			AppContext.me.ShowDebug();
			break;
		case "BGMusicCBox":
			// A stored 1 becomes 0 and anything else becomes 1, and the pref, checkmark and
			// BGMusic change together.
			if(PlayerPrefs.GetInt("BGMOnOff")==1)
			{
				PlayerPrefs.SetInt("BGMOnOff",0);
				mBGMobj.transform.FindChild ("Checkmark").gameObject.SetActive (false);
				bgObj.transform.FindChild ("BGMusic").gameObject.SetActive (false);

			}else
			{
				PlayerPrefs.SetInt("BGMOnOff",1);
				mBGMobj.transform.FindChild ("Checkmark").gameObject.SetActive (true);
				bgObj.transform.FindChild ("BGMusic").gameObject.SetActive (true);
				(bgObj.transform.FindChild ("BGMusic").GetComponent<AudioSource> ()).Play ();
			}
			// ControlMusic then re-reads the pref just written and applies both settings again.
			ControlMusic();
			break;
		case "EffSoundCheckbox":
			// Sound effects toggle the same way, but ControlMusic is not called afterwards.
			if(PlayerPrefs.GetInt("EffSoundOnOff")==1)
			{
				PlayerPrefs.SetInt("EffSoundOnOff",0);
				mEffSoundObj.transform.FindChild ("Checkmark").gameObject.SetActive (false);
				bgObj.transform.FindChild ("FXMusic").gameObject.SetActive (false);

			}else
			{
				PlayerPrefs.SetInt("EffSoundOnOff",1);
				mEffSoundObj.transform.FindChild ("Checkmark").gameObject.SetActive (true);
				bgObj.transform.FindChild ("FXMusic").gameObject.SetActive (true);
			}
			break;
			
		}
	}
}

// Stand-in for the game's Unity scene: the objects the code looks up by tag and name, with the
// values the scene's inspector gave them, and AppEnter, the game's entry point. SDKEnter's store type
// is a setting, and the web gate's URL stands in its webGateDict entry for that type.
using UnityEngine;

public static class Scene
{
	public static void Build(SDKType sdkType, string webGate)
	{
		GameObject root = Tagged("Root");
		GameObject sdk = EngineHost.Blank("SDK", root.transform);
		sdk.SetActive(false);
		SDKEnter enter = sdk.AddComponent<SDKEnter>();
		enter.sdkType = sdkType;
		if (enter.webGateDict.ContainsKey(sdkType)) enter.webGateDict[sdkType] = webGate;
		EngineHost.Blank("GateConnect", root.transform).AddComponent<SocketView>().connectType = ConnectType.wg网关服务器;
		EngineHost.Blank("loginConnect", root.transform).AddComponent<SocketView>().connectType = ConnectType.ws网世界服务器;
		Console console = EngineHost.Blank("Controller", root.transform).AddComponent<Console>();
		console.Skin = new GUISkin();
		console.enabled = false;

		GameObject top0 = Tagged("Top0");
		top0.AddComponent<TopUI>();
		GameObject loadView = EngineHost.Blank("LoadView", top0.transform);
		loadView.SetActive(false);
		loadView.AddComponent<BLoadUI>();
		EngineHost.Blank("HUDText", top0.transform).AddComponent<HUDText>();

		foreach (string layer in new[] { "Top", "20Middle", "30Bg", "LingDiLayer", "HuiShouZhan", "NGUITop" })
		{
			Tagged(layer);
		}
		Tagged("LingDiCarmer").AddComponent<UIDraggableCamera>();
		GameObject music = Tagged("MuisicControl");
		foreach (string channel in new[] { "BGMusic", "FXMusic", "MoveMusic" })
		{
			EngineHost.Blank(channel, music.transform).AddComponent<AudioSource>();
		}
		// The music player turns its channels on or off by the settings kept (BGMOnOff, EffSoundOnOff).
		MusicManagerUI player = music.AddComponent<MusicManagerUI>();
		player.mBGaudioSource = music.transform.FindChild("BGMusic").GetComponent<AudioSource>();
		player.mFXaudioSource = music.transform.FindChild("FXMusic").GetComponent<AudioSource>();
		player.mMoveaudioSource = music.transform.FindChild("MoveMusic").GetComponent<AudioSource>();

		GameObject guid = Tagged("GuidRoot");
		guid.AddComponent<GuidView>();
		GameObject noFight = EngineHost.Blank("NoFight", guid.transform);
		noFight.AddComponent<NoFight>();
		EngineHost.Blank("20 Camera", EngineHost.Blank("20 Root (2D)", noFight.transform).transform).AddComponent<Camera>();

		GameObject uiRoot = EngineHost.Blank("UI Root (2D)", null);
		EngineHost.Blank("Panel", EngineHost.Blank("Anchor", EngineHost.Blank("Camera", uiRoot.transform).transform).transform);
		uiRoot.AddComponent<NGUIEventHandler>();
		EngineHost.Blank("SDKCallBack", null);

		EngineHost.Blank("AppEnter", null).AddComponent<AppEnter>();
	}

	static GameObject Tagged(string tag)
	{
		GameObject go = EngineHost.Blank(tag, null);
		go.tag = tag;
		return go;
	}
}

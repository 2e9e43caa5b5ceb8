/*
 * Shows a popup for one world-map city: InitData reads the city ID and an optional callback, looks
 * up the city owner's card for its name and head picture, and fills the labels with the player's
 * minXin value for that city. Pressing accept sends MoveToCityReq and shows a waiting indicator. A
 * successful MoveToCityAck stores the current city and sends PlayerTalkToNPC to the NPC mapped
 * from the city ID. A type-0 PyTalkDialog reply then answers with ChoseNPCSelection, and
 * NotifyAgreementCity runs the callback with "yes" and closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
using System;
using pEntitys.Config;
using protoc.tableconfig;


public class WordMapTip : BaseView
{
	/// <summary>
	/// Set from the "mapID" entry in InitData and used for the config lookup, the move request, the
	/// NPC mapping and the button state.
	/// </summary>
	uint _cityID;
	/// <summary>
	/// Replaced by PlayerSE.me.minXins each time ShowCityInfo runs, so the empty dictionary built
	/// in the constructor is only a starting value.
	/// </summary>
	Dictionary<int, int> mCityMinXinList;
	uint _chengZhuID;
	string _chengZhuName;
	/// <summary>
	/// Callback passed in by the opener; WordMapUI passes one whose handler re-places the player
	/// icon on "yes".
	/// </summary>
	TipOption option;
    /// <summary>
    /// Maps a city ID to the NPC ID to talk to, for example city 5 gives NPC 26; a city missing
    /// from the table makes sendBuildWeiTuo throw KeyNotFoundException.
    /// </summary>
    Dictionary<int, int> mCityWithNPC;
	
	public WordMapTip()
	{
		mCityMinXinList = new Dictionary<int, int>();
		mCityWithNPC = new Dictionary<int,int>{ 
			{0, 0},
			{2, 1},
			{3, 9}, 
			{4, 17}, 
			{5, 26}, 
			{6, 35}, 
			{7, 44}, 
			{8, 53}, 
			{9, 62}, 
			{13, 71}, 
			{14, 80},
			{11, 89},
		};
	}
	
	public override void InitData(Dictionary<string, object> objects)
	{
		base.InitData(objects);
		if(objects.ContainsKey("mapID")) {
			// Unboxing cast, so the stored object must be a boxed uint or an InvalidCastException
			// is thrown; WordMapUI passes a uint.
			_cityID = (uint)objects["mapID"];
		}
		if(objects.ContainsKey("callback")) {
			option = (TipOption)objects["callback"];
		}	
		
		checkIsBuildWeiTuo();
		
		// Both indexers throw if the city or its owner card is missing from the configs.
		_chengZhuID = ConfigController.me.LoadConfig<CityListConfig>().CampDict[_cityID].cheng_zhu_id;
		_chengZhuName = MyCardConfig.me.Cards[_chengZhuID].name;	
		
		showUIData();
	}
	
	public override void onRegister()
	{
		base.onRegister();
		
		reciveListener(ProtocType.MoveToCityAck, onMoveToCityAck);
		recivePyListener(PythonMsgType.PyTalkDialog, onPyTalkDialog);
		reciveListener(ProtocType.NotifyAgreementCity, onNotifyAgreementCity);
	}
	
	/// <summary>
	/// Remembers the NPC last talked to so onPyTalkDialog can send its selection to the same NPC.
	/// </summary>
	int npcid;
	void sendPlayerTalkToNPC (int _id)
	{
		npcid = _id;
		UnityEngine.Debug.Log("你即将与" + _id + "建立违约");
		protoc.gameproto.PlayerTalkToNPC req = new protoc.gameproto.PlayerTalkToNPC();
		req.id = _id;
		Send(ProtocType.PlayerTalkToNPC, req);
	}
	
	/// <summary>
	/// Runs the callback with "yes" if one was given, and closes the popup in either case.
	/// </summary>
	protected void onNotifyAgreementCity(ReviceEvent e){
		protoc.gameproto.NotifyAgreementCity ack = e.GetMsg<protoc.gameproto.NotifyAgreementCity>();
		if(option != null) {
			option.AddParam("yes");
			option.Run();	
		}
		Close();
	}
	
	/// <summary>
	/// Hold the values of the most recent "cmd" item seen in a dialog.
	/// </summary>
	int return1;
	string return2 = string.Empty;
	protected void npcSelect(int id, int r1 , string r2) {
		protoc.gameproto.ChoseNPCSelection req = new protoc.gameproto.ChoseNPCSelection();
		req.id = id;
		req.return_1 = r1;
		req.return_2 = r2;
		Send(ProtocType.ChoseNPCSelection, req);
	}
	/// <summary>
	/// Only dialog type 0 is handled; each item keyed "cmd" sends its own ChoseNPCSelection to
	/// npcid, so two such items send two requests.
	/// </summary>
	protected void onPyTalkDialog(PyEvent e)
	{
		protoc.gameproto.PyTalkDialog ack = e.GetMsg<protoc.gameproto.PyTalkDialog>();
		if((int)ack.dlg_type == 0) {	
			for(int i = 0; i < ack.items.Count; i++) {
				protoc.gameproto.TaskItem item = ack.items[i];
				if(item.key == "cmd") {
					return1 = item.return_1;
					return2 = item.return_2;
					Debug.Log(item.text);	
					npcSelect(npcid , return1, return2);
				}
			}
		}
	}
	
	/// <summary>
	/// Scans the player's minXin entries for a key equal to the city ID: with {3: 40}, city 3 gives
	/// 40 and city 4 gives 0.
	/// </summary>
	int ShowCityInfo(int currentCityID)
	{
		mCityMinXinList = PlayerSE.me.minXins;
		foreach(KeyValuePair<int, int> item in mCityMinXinList)
		{
			if(currentCityID == item.Key)
			{
				return item.Value;
			}
		}
		return 0;
	}
	
	void showUIData()
	{
		// Expects a child path Labels/Use holding labels named minXing, name and mapName.
		GameObject cityInfo = transform.FindChild("Labels").FindChild("Use").gameObject;
		cityInfo.transform.FindChild("minXing").GetComponent<UILabel>().text = ShowCityInfo((int)_cityID).ToString();
		cityInfo.transform.FindChild("name").GetComponent<UILabel>().text = _chengZhuName;
		cityInfo.transform.FindChild("mapName").GetComponent<UILabel>().text = getZhenZhanMapInfo();
		loadHeadPic();
	}
	
	void loadHeadPic()
	{
		WaitLoadHelper wait = transform.FindChild("HeadIcon").FindChild("WaitPic").GetComponent<WaitLoadHelper>();
		// The head image file is the owner card's id plus ".jpg" under mobile/arm/head/.
		int picID = MyCardConfig.me.Cards[_chengZhuID].id;
		wait.Respath = "mobile/arm/head/";
		wait.url = picID + ".jpg";
		wait.Load();
	}
	
	/// <summary>
	/// Maps the owner's name to a fixed label text; any other name falls to the default text.
	/// </summary>
	string getZhenZhanMapInfo()
	{
		//接受委相关
		switch(_chengZhuName)
		{
		case "张角":
			return "黄巾之乱";
		case "董卓":
			return "董卓的威胁";
		case "马腾":
			return "马腾的反击";
		case "吕布":
			return "吕布的野心";
		case "公孙瓒":
			return "白马公孙";
		case "袁绍":
			return "袁绍的没落";
		default:
			return "无";
		}
	}
	
	void sendMoveToCityReq(uint city_id){
		protoc.gameproto.MoveToCityReq req = new protoc.gameproto.MoveToCityReq();
		req.city_id = city_id;
		Send(protoc.ProtocType.MoveToCityReq , req);
	}
	
	/// <summary>
	/// Hides the waiting indicator before checking the result, so it closes on failure as well.
	/// </summary>
	void onMoveToCityAck(ReviceEvent evt){
		AppContext.me.CloseXiaoJuHua ();
		protoc.gameproto.MoveToCityAck msg = evt.GetMsg<protoc.gameproto.MoveToCityAck>();
		uint _cityid = msg.city_id;
		if (ErrorCode (msg.error_no)) {
			PlayerSE.me.curcity = _cityid;
			sendBuildWeiTuo();
		}
	}
	
	/// <summary>
	/// Quit just closes; accept starts the move request, whose ack continues the flow.
	/// </summary>
	public override void UI_OnClick (NGUIEvent evt)
	{
		base.UI_OnClick (evt);
		
		switch (evt.Targert.name)
		{
		case "btnQuit":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			
			Close();
			break;
			
		case "btnAcceptBt":
			PlaySoundEff(MusicManagerUI.me.MusicButton);

			sendMoveToCityReq(_cityID);
			AppContext.me.ShowXiaoJuHua ("请稍等...");
			break;
		default:
			break;
		}
	}
	
	void sendBuildWeiTuo()
	{
		// Re-checks the button against PlayerSE.me.qiyueCity after sending the talk request.
		sendPlayerTalkToNPC(mCityWithNPC[(int)_cityID]);
		checkIsBuildWeiTuo();
	}
	
	void checkIsBuildWeiTuo()
	{
		// The city matching the player's qiyueCity gets a disabled, greyed button; any other city
		// gets an enabled blue one.
		if(_cityID == PlayerSE.me.qiyueCity)
		{
			transform.FindChild("btnAcceptBt").GetComponent<BoxCollider>().enabled = false;
			transform.FindChild("btnAcceptBt").FindChild("bg").GetComponent<UISprite>().spriteName = "btn_dark";
			transform.FindChild("btnAcceptBt").FindChild("lab").GetComponent<UILabel>().text = "已接受委托";
			transform.FindChild("btnAcceptBt").FindChild("lab").GetComponent<UILabel>().color = Color.gray;
		}
		else
		{
			transform.FindChild("btnAcceptBt").GetComponent<BoxCollider>().enabled = true;
			transform.FindChild("btnAcceptBt").FindChild("bg").GetComponent<UISprite>().spriteName = "btn_blue";
			transform.FindChild("btnAcceptBt").FindChild("lab").GetComponent<UILabel>().text = "接受委托";
		}
	}
}

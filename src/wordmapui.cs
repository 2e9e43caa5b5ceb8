/*
 * Shows the world map, where each child of Table is a city carrying a WordMapObj with an id and an
 * mlock flag. On registration it loads the player's head picture, hides and locks every city, and
 * asks the server for open cities; the ack shows and unlocks each child whose id is listed. The
 * head picture is placed above the city matching curCityId. Clicking an unlocked Item opens
 * WordMapTip with a callback whose "yes" result re-places the icon, and Quit reports "close" to
 * this view's own opener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protoc;
using pEntitys.Config;

public class WordMapUI : BaseView { 
	
	GameObject table;
	uint curCityId;
	Transform curCityT;
	WaitLoadHelper pic;
	/// <summary>
	/// Vertical offset added to a city's world position so the head picture sits just above it.
	/// </summary>
	float offsetY = 0.08f;
	
	/// <summary>
	/// False until the first placement, so the first placement snaps the picture and later ones
	/// tween it.
	/// </summary>
	bool firstIf;
	TipOption option;
	
	public WordMapUI()
	{
	}
	
	public override void onRegister()
	{
		// Pushes the view to z -50.
		transform.localPosition = new Vector3(0,0,-50);
		pic = transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
		pic.Respath = "mobile/player/yuan/";
		pic.url =  IDSE.me.GetIDString((int)PlayerSE.me.headid) + ".png";
		pic.Scale = new Vector3(60,60,0);
		pic.Postion = new Vector3(0,0,-2);
		pic.Load();
		
		table = transform.FindChild("Table").gameObject;
		
		reciveListener(ProtocType.ReadCurrentOpenCityAck, onReadCurrentOpenCityAck);
		
		// The icon starts on the city the player has its qiyue with.
		curCityId = (uint)PlayerSE.me.qiyueCity;
	
		sendReadCurrentOpenCityReq();
		// Hides and locks every city; only the open-city ack makes them visible and clickable
		// again.
		readCityListConfig(); // 读委托城池名称
		
		initPlayerIcon();
	}
	
	public override void InitData(Dictionary<string, object> objects)
	{
		base.InitData(objects);
		
		if(objects.ContainsKey("callback")) {
			option = (TipOption)objects["callback"];
		}
	}
	
	void readCityListConfig()
	{
		Dictionary<uint, protoc.tableconfig.CityRecord> tmpDict = ConfigController.me.LoadConfig<CityListConfig>().CityRecords;
		
		foreach(Transform item in table.transform){
			item.gameObject.SetActive(false);
			item.GetComponent<WordMapObj>().mlock = true;
		}
	}
	
	void sendReadCurrentOpenCityReq ()
	{
		// Stays true until onReadCurrentOpenCityAck clears it.
		AppContext.me.waitMap = true;
		protoc.gameproto.ReadCurrentOpenCityReq req = new protoc.gameproto.ReadCurrentOpenCityReq();
		Send(ProtocType.ReadCurrentOpenCityReq, req);
	}
	void onReadCurrentOpenCityAck(ReviceEvent evt)
	{
		protoc.gameproto.ReadCurrentOpenCityAck ack = evt.GetMsg<protoc.gameproto.ReadCurrentOpenCityAck>();
		List<uint> cidList = ack.city_id;
		// For each open ID, every child is scanned; children not listed stay hidden and locked.
		for (int i = 0; i < cidList.Count; i++) {
			foreach(Transform item in table.transform){
				if(item.GetComponent<WordMapObj>().id == cidList[i]) {
					item.gameObject.SetActive(true);
					item.GetComponent<WordMapObj>().mlock = false;
				}
			}
		}
		AppContext.me.waitMap = false;
	}
	
	/// <summary>
	/// Keeps the last child whose id equals curCityId; if none matches, curCityT keeps its earlier
	/// value, which is null only before the first match.
	/// </summary>
	void initPlayerIcon()
	{	
		for (int i=0; i<table.transform.childCount; i++) {
	
			int cityID = table.transform.GetChild(i).GetComponent<WordMapObj>().id;
			if(cityID == curCityId)	{	
				curCityT = table.transform.GetChild(i);
			}
		}
		
		if(curCityT != null)
		{
			playMoveAnimation();
		}
	}
	
	void playMoveAnimation()
	{
		// Both branches set firstIf, so only the very first call snaps.
		if(firstIf)
		{		
			Hashtable hashTable = new Hashtable();
			hashTable.Add("easeType", iTween.EaseType.easeInOutExpo);
			hashTable.Add("speed", 0.5f);
			hashTable.Add("time", 1f);
			hashTable.Add("oncomplete","AnimationEnd");
			hashTable.Add("oncompleteparams","end");
			hashTable.Add("oncompletetarget",this.gameObject);
			hashTable.Add("position", curCityT.transform.position + new Vector3(0, offsetY, 0));
			iTween.MoveTo(pic.gameObject,hashTable);
			
			firstIf = true;
		}
		else
		{
	
			pic.transform.position = curCityT.transform.position + new Vector3(0, offsetY, 0);
			firstIf = true;
		}
	}
	
	void AnimationEnd(string f)
	{
	}
	
	public override void UI_OnClick (NGUIEvent evt)
	{
		switch(evt.Targert.name)
		{
		case "btnQuit":
			PlaySoundEff(MusicManagerUI.me.MusicButton);		
			if(option != null) {
				option.AddParam("close");
				option.Run();
				Close(); 
			} else {
				Close();
			}
			// Pops the object stack after closing, whether or not a callback was given.
			AppContext.me.PopObj();
			break;
		case "BtnHelp":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// Pushes this view before the help screen opens over it.
			AppContext.me.PushObj(gameObject);
			UIShow(UI.HelpUI).Params("winname","Mid_MapUI").MiniLoader().SetParent(UILayer.top).dEvent();
			break;
		}
		
		// Checked after the switch for any object whose name starts with Item.
		if(evt.Targert.name.StartsWith("Item"))
		{
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			if(evt.Targert.GetComponent<WordMapObj>().mlock)
			{
				Error ("征战每通关一章，相应开放一个新城池");
			}
			else
			{
				uint mapID = (uint)evt.Targert.GetComponent<WordMapObj>().id;
				// Stored now so that initPlayerIcon, run after a "yes", moves the icon to this
				// city.
				this.curCityId = mapID;
				
				// Local callback for the tip; it shadows the option field, which belongs to this
				// view's opener.
				TipOption option = new TipOption("yieldMove" , SelectTypeCallBack);
				
				UIShow(UI.wordMapTip).SetParent(UILayer.top).MiniLoader().Params("mapID", mapID).Params("callback", option).dEvent();
			}
		}
	}
	
	void SelectTypeCallBack(List<object> Params)
	{
		// The first parameter must be a string; only "yes" has an effect.
		string type = (string)Params[0];
		if(type == "yes") {
			UnityEngine.Debug.Log("与城池建立了委托关系");
			initPlayerIcon();
		}
	}
}

/*
 * Drives the friends panel: it builds one row per entry in FriendSE.me.playerList under Table,
 * keeps one friend selected, and fills the detail labels and the food-claim head item from that
 * friend. Row clicks change the selection through InitFriend. Server replies (delete, challenge,
 * alliance name, food) and data-change events rebuild the rows or patch them in place.
 * Alliance-name requests are paired with replies through a FIFO queue of player ids and cached in
 * FriendSE.me.lianMenDic. Food claims made here are tracked in liquList and written back to the
 * shared player data only when the panel is closed with btnQuit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protoc;
using NbLab.U3D.Event;

public class FriendUI:BaseView
{
	
	GameObject Labels;
	GameObject Table;
	
	/// <summary>
	/// Row object of the highlighted friend; onDeleteFriendAck destroys this object, so the
	/// FriendClose click must set it before the delete reply arrives.
	/// </summary>
	GameObject selItem;
	/// <summary>
	/// Friend whose details are shown; onYes, the food request and the challenge request all read
	/// this.
	/// </summary>
	protoc.gameproto.PlayerMessage selectfriend = null;

	Transform leftPicItem;

	//箭头
	GameObject upArrow = null;
	GameObject downArrow = null;

	/// <summary>
	/// Alliance name last shown in Label10, or empty while a lookup is pending.
	/// </summary>
	string lianMeng = string.Empty;

	UICenterOnChild uiCenterOnChild;

	/// <summary>
	/// Set to the number of friends by loadFriendList.
	/// </summary>
	int totlePage = 1;

	/// <summary>
	/// Player ids (cast to int) whose food was claimed while this panel is open; InitFriend checks
	/// it so a claimed friend shows the unclaimable text even though its is_get_food is still 0.
	/// </summary>
	List<int> liquList = new List<int>();

	/// <summary>
	/// Ids of alliance-name requests awaiting a reply, oldest first; each reply dequeues one id.
	/// </summary>
	Queue<ulong> lianMengReqIds = new Queue<ulong>();

	/// <summary>
	/// Steps run in order: every node reference is resolved before loadFriendList runs, because it
	/// and InitFriend write to Labels, leftPicItem and downArrow.
	/// </summary>
	public override void onRegister()
	{
		Labels = transform.FindChild ("Labels").gameObject;
		Table = transform.FindChild ("Panel").FindChild ("Table").gameObject;
		leftPicItem = transform.FindChild ("HeadItem").transform;
		leftPicItem.gameObject.SetActive (false);

		upArrow = transform.FindChild ("UpArrow").gameObject;
		downArrow = transform.FindChild ("DownArrow").gameObject;
		upArrow.SetActive (false);

		uiCenterOnChild = Table.GetComponent<UICenterOnChild> ();
		uiCenterOnChild.onFinished = OnDragFinished; 
		reciveListener(ProtocType.ChallengeFriendAck, onChallengeFriendAck);
		reciveListener(ProtocType.DeleteFriendAck, onDeleteFriendAck);
		reciveListener (ProtocType.GetLianMengNameByMemberAck, onGetLianMengNameByMemberAck);
		reciveListener (ProtocType.GetFriendFoodAck, onGetFriendFoodAck);
		addEventListener(DataChangeEvent.FriendDataNotifyChange, onFriendDataNotifyChange);
		addEventListener(DataChangeEvent.FriendDataAddOneFriend, onFriendDataAddOneFriend);


		loadFriendList();

	}

	void sendGetFriendFoodReq(ulong _friend_id){
		protoc.gameproto.GetFriendFoodReq req = new protoc.gameproto.GetFriendFoodReq ();
		req.friend_id = _friend_id;
		Send (ProtocType.GetFriendFoodReq, req);
	}
	void onGetFriendFoodAck(ReviceEvent evt){
		protoc.gameproto.GetFriendFoodAck ack = evt.GetMsg<protoc.gameproto.GetFriendFoodAck> ();
		ulong id = ack.friend_id;
		// The food amount in the message is computed from the currently selected friend's
		// relation, not from the id carried by the reply.
		if (ErrorCode (ack.err_no)) {
			Error ("获得"+calLinQuFood((int)selectfriend.relation)+"粮草");
		} else {
			
		}
	}

	void sendGetLianMengNameByMemberReq(ulong _playerid){
		protoc.gameproto.GetLianMengNameByMemberReq req = new protoc.gameproto.GetLianMengNameByMemberReq ();
		req.qwid = _playerid;
		// Queued before sending, so the id is already waiting when the reply is handled.
		lianMengReqIds.Enqueue (_playerid);
		Send (ProtocType.GetLianMengNameByMemberReq,req);
	}

	void onGetLianMengNameByMemberAck(ReviceEvent evt){
		protoc.gameproto.GetLianMengNameByMemberAck ack = evt.GetMsg<protoc.gameproto.GetLianMengNameByMemberAck> ();
		// A reply with no pending id is dropped.
		if (lianMengReqIds.Count == 0) {
			return;
		}
		ulong reqId = lianMengReqIds.Dequeue ();
		// When nothing is selected, the dequeued id is discarded and the name is not cached.
		if (selectfriend != null) {
			// Replies arrive in request order, so each one is stored under the id it was asked for.
			if (selectfriend.playerid == reqId) {
				lianMeng = ack.strname;
				Labels.transform.FindChild("Label10").GetComponent<UILabel>().text = lianMeng; //联盟
			}
			// Only the first name received for an id is cached; later replies for it do not
			// overwrite the cache.
			if (FriendSE.me.lianMenDic.ContainsKey (reqId)) {
				return;
			} else {
				FriendSE.me.lianMenDic.Add (reqId,ack.strname);
			}

		} else {
			Debug.Log ("当前选择玩家为空");
		}
	}

	/// <summary>
	/// Rebuilds every row from the shared player dictionary, highlights and selects the first one,
	/// and shows its details; with no friends it clears the detail panel.
	/// </summary>
	void loadFriendList()
	{
		
		// Unity's Destroy takes effect at the end of the frame, so the old rows still count as
		// children until then.
		foreach (Transform trans in Table.transform) {
			Destroy (trans.gameObject);
		}
		List<protoc.gameproto.PlayerMessage> infoList = new List<protoc.gameproto.PlayerMessage> ();
		foreach (var item in FriendSE.me.playerList) {
			infoList.Add (item.Value);
		}
		int count = infoList.Count;
		// The down arrow appears only when there are more than four rows, matching the threshold
		// in OnDragFinished.
		if (count > 4) {
			downArrow.SetActive (true);
		} else {
			downArrow.SetActive (false);
		}
		totlePage = count;
		if (count > 0){

			for (int i = 0; i < count; i++) {
				
				GameObject objItem = ObjPool.TransformOne (Table.transform, UI.FriendItem);
				// Names follow "index_FriendItem"; OnDragFinished parses the index back out of
				// this name, and UI_OnClick recognises rows by its suffix.
				objItem.name = i +"_" + UI.FriendItem;

				objItem.AddComponent<FriendItemObj>().playerMessage = infoList[i];

				if (infoList [i].is_get_food == 0) { //0为可以领取
					objItem.GetComponent<FriendItemObj> ().canLinQu = true;
				} else {
					objItem.GetComponent<FriendItemObj> ().canLinQu = false;
				}

				Transform tran = objItem.transform.FindChild("FriendHeartNum");
				UILabel txt = tran.GetComponent<UILabel>();
				txt.text = infoList[i].relation.ToString();

				Transform tran1 = objItem.transform.FindChild("FriendName");
				UILabel txt1 = tran1.GetComponent<UILabel>();
				txt1.text = infoList[i].name;

				Transform tran2 = objItem.transform.FindChild("HeadGroup").FindChild("pic");
				UISprite txt2 = tran2.GetComponent<UISprite>();

				// A head picture id of 0 falls back to sprite "1"; the same rule is used in
				// InitFriend and both data-change handlers.
				if (infoList[i].friendheadpic.ToString() == "0") {
					txt2.spriteName = "1";
				} else {
					txt2.spriteName = infoList[i].friendheadpic.ToString();
				}
				// Only row 0 receives the highlight sprite here; the other rows keep whatever
				// sprite the prefab has.
				if (i == 0) {
					objItem.transform.FindChild("FriendItem").GetComponent<UISprite>().spriteName = "FriendBar";
					selItem = objItem;
				}
				
			}
			Table.GetComponent<UIGrid>().Reposition();
			
			InitFriend(infoList[0]);
		}
		else
		{
			InitFriend(null);
		}

	}

	/// <summary>
	/// Runs every frame: an empty table clears the detail panel, and the grid is repositioned each
	/// frame so added or destroyed rows close up.
	/// </summary>
	void Update ()//别删除，用起来
	{
		if (Table != null) {
			if (Table.transform.childCount == 0) {
				InitFriend (null);
			}
			Table.transform.GetComponent<UIGrid> ().Reposition ();
		}
	}

	/// <summary>
	/// Fills the detail labels and head item from one friend, or resets them to placeholders when
	/// given null; it also becomes the current selection when not null.
	/// </summary>
	void InitFriend(protoc.gameproto.PlayerMessage friend) {

		if (friend != null) {
			selectfriend = friend;
			// Alliance names are cached per player id; when missing, a request is sent and the
			// label stays empty until the reply for this friend arrives.
			if (FriendSE.me.lianMenDic.ContainsKey (friend.playerid)) {
				lianMeng = FriendSE.me.lianMenDic [friend.playerid];
			} else {
				lianMeng = string.Empty;
				sendGetLianMengNameByMemberReq (friend.playerid);
			}
			// Food is offered only when the server flag is 0, the relation is positive and no
			// claim was made in this panel; for example, relation 0 always shows the unclaimable
			// text.
			if (selectfriend.is_get_food == 0 && selectfriend.relation > 0 && 
				!liquList.Contains((int)selectfriend.playerid)) {
				leftPicItem.FindChild ("lb").GetComponent<UILabel> ().text = "点我拿粮草";
			} else {
				leftPicItem.FindChild ("lb").GetComponent<UILabel> ().text = "不可领取";
			}
			leftPicItem.transform.FindChild("pic").GetComponent<UISprite>().spriteName = friend.friendheadpic.ToString() == "0" ? "1" : friend.friendheadpic.ToString();
			leftPicItem.gameObject.SetActive (true);
			Labels.transform.FindChild("Label1").GetComponent<UILabel>().text = friend.relation.ToString();
			Labels.transform.FindChild("Label2").GetComponent<UILabel>().text = friend.viplevel.ToString();
			Labels.transform.FindChild("Label7").GetComponent<UILabel>().text = friend.name;
			Labels.transform.FindChild("Label8").GetComponent<UILabel>().text = calGuanXiStr((int)friend.relation);
			Labels.transform.FindChild("Label9").GetComponent<UILabel>().text = friend.friendexp.ToString();
			Labels.transform.FindChild("Label10").GetComponent<UILabel>().text = lianMeng; //联盟
			// friendtitleid is used directly as an index into the player level records.
			Labels.transform.FindChild ("Label14").GetComponent<UILabel> ().text = ConfigController.me.LoadConfig<pEntitys.Config.PlayerLevelConfig>().PlayerLevelRecords [(int)friend.friendtitleid].name;
		} else {
			Labels.transform.FindChild("Label1").GetComponent<UILabel>().text = "无";
			Labels.transform.FindChild("Label2").GetComponent<UILabel>().text = "0";
			Labels.transform.FindChild("Label7").GetComponent<UILabel>().text = "无";
			Labels.transform.FindChild("Label8").GetComponent<UILabel>().text = "无";
			Labels.transform.FindChild("Label9").GetComponent<UILabel>().text = "0";
			Labels.transform.FindChild("Label10").GetComponent<UILabel>().text = "无"; //联盟
			Labels.transform.FindChild("Label14").GetComponent<UILabel>().text = "无";
			leftPicItem.gameObject.SetActive (false);
		}


	}

	void sendDeleteFriendReq(ulong friendid) {
		protoc.gameproto.DeleteFriendReq req = new protoc.gameproto.DeleteFriendReq ();
		req.friendid = friendid;
		// The grid is repositioned before sending; the row itself is removed only when the reply
		// reports success.
		Table.GetComponent<UIGrid>().Reposition();
		Send (ProtocType.DeleteFriendReq,req);
	}

	/// <summary>
	/// On success, removes the highlighted row, drops the friend from the shared dictionary if
	/// present, and rebuilds the list, which reselects the first friend.
	/// </summary>
	void onDeleteFriendAck(ReviceEvent evt) {
		
		protoc.gameproto.DeleteFriendAck ack = evt.GetMsg<protoc.gameproto.DeleteFriendAck> ();
		if (ErrorCode (ack.err_no)) {
			Destroy (selItem);
			// When the dictionary is already empty, no rebuild happens and only the detail panel
			// is cleared.
			if (FriendSE.me.playerList.Count > 0) {
				if (FriendSE.me.playerList.ContainsKey (ack.friendid)) {
					FriendSE.me.playerList.Remove (ack.friendid);
				}
				loadFriendList ();
			} else {
				Debug.Log ("好友个数为零");
				InitFriend(null);
			}
		} else {
			Debug.Log ("未能成功删除ID为" + ack.friendid +"的好友");
		}

	}

	void sendChallengeFriendReq(ulong playerid) {
		protoc.gameproto.ChallengeFriendReq req = new protoc.gameproto.ChallengeFriendReq ();
		req.playerid = playerid;
		Send (ProtocType.ChallengeFriendReq, req);
	}

	void onChallengeFriendAck(ReviceEvent evt) {
		protoc.gameproto.ChallengeFriendAck ack = evt.GetMsg<protoc.gameproto.ChallengeFriendAck> ();

		if (ErrorCode (ack.err_no)) {
			// A successful challenge rebuilds the whole list from the shared data.
			loadFriendList ();
		} else {
		}
	}

	/// <summary>
	/// 更新好友列表数据
	/// </summary>
	/// <param name="evt">Evt.</param>
	void onFriendDataNotifyChange(CEvent evt){
		Debug.Log ("更新好友列表数据");
		DataChangeEvent agentDataNotifyChange = evt.toEvent<DataChangeEvent>();
		// Patches in place every row whose player id matches the event's friend: its heart count,
		// name and head picture. The detail panel is not refreshed here.
		if(agentDataNotifyChange.Data != null)
		{
			protoc.gameproto.PlayerMessage mess = (protoc.gameproto.PlayerMessage)agentDataNotifyChange.Data;
			foreach (Transform trans in Table.transform) {
				FriendItemObj itemObj = trans.GetComponent<FriendItemObj> ();
				if (itemObj != null && itemObj.playerMessage.playerid == mess.playerid) {
					itemObj.playerMessage = mess;
					//更新
					UILabel txt = trans.transform.FindChild("FriendHeartNum").GetComponent<UILabel>();
					txt.text = itemObj.playerMessage.relation.ToString();
					trans.transform.FindChild("FriendName").GetComponent<UILabel>().text = itemObj.playerMessage.name;
					UISprite txt2 = trans.transform.FindChild("HeadGroup").FindChild("pic").GetComponent<UISprite>();
					if (mess.friendheadpic.ToString() == "0") {
						txt2.spriteName = "1";
					} else {
						txt2.spriteName = mess.friendheadpic.ToString();
					}
				}
			}
		} else {
			Error("异常,当前列表没有查找到该玩家对象");
		}
	}
	/// <summary>
	/// 添加一个好友到好友列表
	/// </summary>
	/// <param name="evt">Evt.</param>
	void onFriendDataAddOneFriend(CEvent evt){
		Debug.Log ("添加一个好友到好友列表");
		bool flag = false;
		DataChangeEvent onFriendDataAddOneFriendEvent = evt.toEvent<DataChangeEvent>();
		if(onFriendDataAddOneFriendEvent.Data != null)
		{
			protoc.gameproto.PlayerMessage mess = (protoc.gameproto.PlayerMessage)onFriendDataAddOneFriendEvent.Data;
			// Skips adding when a row with the same player id already exists; every child is
			// expected to carry a FriendItemObj.
			foreach (Transform trans in Table.transform) {
				if (trans.GetComponent<FriendItemObj> ().playerMessage.playerid == mess.playerid) {
					Debug.Log ("存在该数据");
					flag = true;
					break;
				} 
			}
			if (!flag) {
				GameObject objItem = ObjPool.TransformOne (Table.transform, UI.FriendItem);
				// The new row is already a child here, so childCount - 1 is its index: with five
				// existing rows it is named "5_FriendItem".
				objItem.name = (Table.transform.childCount - 1) + "_" + UI.FriendItem;

				objItem.AddComponent<FriendItemObj> ().playerMessage = mess;

				Transform tran = objItem.transform.FindChild ("FriendHeartNum");
				UILabel txt = tran.GetComponent<UILabel> ();
				txt.text = mess.relation.ToString ();

				Transform tran1 = objItem.transform.FindChild ("FriendName");
				UILabel txt1 = tran1.GetComponent<UILabel> ();
				txt1.text = mess.name;

				Transform tran2 = objItem.transform.FindChild ("HeadGroup").FindChild ("pic");
				UISprite txt2 = tran2.GetComponent<UISprite> ();

				if (mess.friendheadpic.ToString () == "0") {
					txt2.spriteName = "1";
				} else {
					txt2.spriteName = mess.friendheadpic.ToString ();
				}

				Table.transform.GetComponent<UIGrid> ().Reposition ();
			}
		}
	}

	/// <summary>
	/// 跳转私聊
	/// </summary>
	/// <param name="player">Player.</param>
	void ChatTo(protoc.gameproto.PlayerMessage player) {
		Debug.Log ("你希望与" + player.name + "聊天吗");
		// The player id is passed to the chat view as a uint.
		UIShow(UI.ChatUI).MiniLoader ().SetParent (UILayer.top)
			.Params ("toPlayerID", (uint)player.playerid)
			.Params ("toPlayerName", player.name).dEvent ();
	}


	/// <summary>
	/// Confirmation callback for the delete dialog; it deletes whichever friend is selected when
	/// the user confirms.
	/// </summary>
	void onYes(List<object> Params) {
		sendDeleteFriendReq(selectfriend.playerid);
	}

	public override void UI_OnClick(NGUIEvent evt)
	{
		switch(evt.Targert.name)  
		{
		case "btnQuit":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// Writes the claims made here back to the shared player data before closing, so the
			// next time the panel opens those friends load as unclaimable.
			foreach(var item in FriendSE.me.playerList){
				protoc.gameproto.PlayerMessage mess = item.Value;
				for (int i = 0; i < liquList.Count; i++) {
					if (liquList [i] == (int)mess.playerid) {
						mess.is_get_food = 1;
					}
				}
			}
			Close ();
			AppContext.me.PopObj();
			break;
		case "FirendLinDi":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			break;
		case "FirendREQ":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			AppContext.me.PushObj(gameObject);
			UIShow (UI.FriendReqUI).MiniLoader ().SetParent (UILayer.top).dEvent ();
			break;
		case "FirendShen":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			AppContext.me.PushObj(gameObject);
			UIShow (UI.FriendAskUI).MiniLoader ().SetParent (UILayer.top).dEvent ();
			break;
		case "FriendBattleBt":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			if (selectfriend != null) {
				sendChallengeFriendReq (selectfriend.playerid);
			}
			break;
		case "FriendClose":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// The dialog is opened before the selection is updated; onYes only reads selectfriend
			// once the user confirms, by which time the lines below have set it to this row's
			// friend.
			YesOrNo("删除好友", "你确定删除该好友吗？", onYes);

			FriendItemObj itemObj = evt.Targert.transform.parent.GetComponent<FriendItemObj>();
			selectfriend = itemObj.playerMessage;

			selItem = evt.Targert.transform.parent.gameObject;

			ResertBar();
			evt.Targert.transform.parent.FindChild("FriendItem").GetComponent<UISprite>().spriteName = "FriendBar";
			break;
		case "FriendChatIcon":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			FriendItemObj itemObjChat = evt.Targert.transform.parent.GetComponent<FriendItemObj>();
			ResertBar();
			evt.Targert.transform.parent.FindChild("FriendItem").GetComponent<UISprite>().spriteName = "FriendBar";
			ChatTo (itemObjChat.playerMessage);
			break;
		case "BtnHelp":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			AppContext.me.PushObj(gameObject);
			UIShow (UI.HelpUI).Params ("winname", "Mid_FriendUI").MiniLoader ().SetParent (UILayer.top).dEvent ();
			break;
		case "bg":
			// The decision uses the label text that InitFriend wrote, so the text strings act as
			// the claimable state.
			UILabel lb = evt.Targert.transform.parent.FindChild ("lb").GetComponent<UILabel> ();
			if (lb.text == "点我拿粮草") {
				sendGetFriendFoodReq (selectfriend.playerid);
				// Recorded locally and the label is flipped at once, so a second click is refused
				// before the server replies.
				liquList.Add((int)selectfriend.playerid);
				lb.text = "不可领取";
			} else {
				Error ("亲，不可以领取奖励哦");
				// Returns rather than breaks, so the row-selection check below is skipped for this
				// click.
				return;
			}
			break;
		}


		// Runs after the switch for any click on a row object, whether it was named by this view
		// or still carries the prefab name; it moves the highlight and shows that friend.
		if(evt.Targert.name.EndsWith("_" + UI.FriendItem) || evt.Targert.name.StartsWith("FriendItem")) {
			ResertBar();

			evt.Targert.transform.FindChild("FriendItem").GetComponent<UISprite>().spriteName = "FriendBar";
			selItem = evt.Targert;

			FriendItemObj itemObj = evt.Targert.GetComponent<FriendItemObj>();
			selectfriend = itemObj.playerMessage;

			InitFriend (selectfriend);
		}
	}

	/// <summary>
	/// Resets every row to the plain "Friend1" sprite; callers then set "FriendBar" on the one row
	/// that should look selected.
	/// </summary>
	private void ResertBar()
	{
		int count = Table.transform.childCount;
		if(count > 0) 
		{

			for (int i = 0;i < count;i++)
			{
				Transform child = Table.transform.GetChild(i);
				child.FindChild("FriendItem").GetComponent<UISprite>().spriteName = "Friend1";
			}
		}
	}
		
	/// <summary>
	/// 根据亲密度获取玩家关系
	/// </summary>
	/// <returns>The guan xi string.</returns>
	/// <param name="_qinmidu">Qinmidu.</param>
	string calGuanXiStr(int _qinmidu){
		// Relation bands: 0–4, 5–14, 15–24, 25–49 and 50 or more each get their own text; negative
		// values fall to the final branch.
		if (_qinmidu >= 0 && _qinmidu < 5) {
			return "不打不相识";
		} else if (_qinmidu >= 5 && _qinmidu < 15) {
			return "礼尚往来"; //中立
		} else if (_qinmidu >= 15 && _qinmidu < 25) {
			return "志同道合";
		} else if (_qinmidu >= 25 && _qinmidu < 50) { 
			return "亲密无间"; //挚交
		} else if (_qinmidu >= 50 ) {
			return "情同手足"; //挚交
		} else {
			return "无";
		}
	}
	/// <summary>
	/// 计算领取粮草数量
	/// </summary>
	/// <returns>The lin qu food.</returns>
	/// <param name="_qinMi">亲密度</param>
	string calLinQuFood(int _qinMi){
		// Integer arithmetic with diminishing growth: relation 0 gives 50, relation 10 gives
		// 5000/110 = 45 plus 50 = 95, and relation 100 gives 50000/200 = 250 plus 50 = 300.
		return ((int)((_qinMi * 500 / (_qinMi + 100) + 50))).ToString ();
	}

	void OnDragFinished() {
		Debug.Log ("拖动");
		// With four or fewer rows no scrolling is possible, so the arrows keep the state set by
		// loadFriendList.
		if (Table.transform.childCount <= 4) {
			return;
		}
		// The centred item's index is read back from its name, which only works for items named
		// "i_FriendItem" by loadFriendList or onFriendDataAddOneFriend.
		int selIndex = int.Parse (uiCenterOnChild.centeredObject.name.Replace("_" + UI.FriendItem, string.Empty));
		// Once the centred row's index is above 3 (for example 4 of 6), both arrows show;
		// otherwise only the down arrow shows.
		if (selIndex > 3) {
			downArrow.SetActive (true);
			upArrow.SetActive (true);
		} else {
			downArrow.SetActive (true);
			upArrow.SetActive (false);
		}
	}

}

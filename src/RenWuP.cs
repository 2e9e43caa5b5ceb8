/*
 * Two NGUI/Unity views drive a task window, plus small view classes for other panels. RenwuUI
 * switches between four sub-windows with tab buttons, adds a JinJiePanel component to its own
 * object and passes it the clicks it does not handle itself. JinJiePanel reads the player's
 * advancement tasks from TaskSE.me.JinJieDict and splits them into a main list and a daily list by
 * checking config. It sorts each list, builds pooled row items, and shows the selected task's
 * text, state and reward cells. A data-change event only marks the lists dirty, and the next
 * one-second tick rebuilds them. The reward button sends a request for the shown task, and the
 * acknowledgement handler logs the result and closes the wait indicator.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NbLab.U3D.Event;
using protoc.gameproto;
using protoc.tableconfig;
using protoc;
using pEntitys.xml;
using pEntitys;

/// <summary>
/// 进阶面板
/// </summary>
public class JinJiePanel : BaseView
{
	/// <summary>
	/// Nulls itemList after base teardown, so anything that still calls ShowRenWu or onTabChanged
	/// after destruction would hit a null list.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		itemList = null;
	}
	private TabHelper renwuTabHepler;
	private GameObject taskList;
	//选项面板按钮list(任务，每日任务)
	private List<GameObject> itemList = new List<GameObject>();
	
	//进阶任务数据list
	private List<JinJieObject> tasks = new List<JinJieObject>();
	//进阶每日任务list
	private List<JinJieObject> todyTasks = new List<JinJieObject>();
	/// <summary>
	/// The two top buttons: index 0 selects the main task list and index 1 the daily list, matching
	/// the values of tabIndex2.
	/// </summary>
	private GameObject[] tabObjects;
	/// <summary>
	/// Selects which list is shown. onTabChanged2 treats only 0 and 1, but onShow sends any
	/// non-zero value to the daily list. Its default of 0 means the first build shows main tasks.
	/// </summary>
	private int tabIndex2;
	private TabHelper menuHelper;

	private Transform JianLiTable;
	private TabHelper tabHelper;
	/// <summary>
	/// Index of the selected row. It is only valid against itemList as last built by ShowRenWu.
	/// </summary>
	private int tabIndex;
	private GameObject btnGetaward;
	private GameObject name;
	private GameObject context;
	private GameObject state;
	private UILabel AwardLabel;
	
	//初始化ui位置
	public override void onRegister()
	{
		// Reward cell grid. showAwardBoxPic returns its children to the pool and refills it for
		// each task shown.
		JianLiTable = transform.FindChild("JianLiTable");//奖励面板

		btnGetaward = transform.FindChild("Renwu").FindChild("btnGetaward").gameObject;//领取按钮

		//任务面板list
		taskList = gameObject.transform.FindChild("Renwu").FindChild("CropPannel").FindChild("ItemList").gameObject;

		//监听领取进阶任务返回消息
		reciveListener(ProtocType.GetJinJieTaskAwardAck, onGetJinJieTaskAwardAck);

		// A data change only sets a dirty flag. The rebuild waits for the next Second tick in
		// onSencond, so a burst of changes costs one onShow.
		addEventListener(DataChangeEvent.JinJieChange, onJinJieChange);

		addEventListener(TimeChangeEvt.Second, onSencond);

		//选项面板事件
		tabHelper = taskList.AddComponent<TabHelper>();
		// The row tab helper sits on the row container itself. Its objects array is replaced every
		// time ShowRenWu rebuilds the rows.
		tabHelper.Enabled = true;
		tabHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
		
		tabObjects = new GameObject[2];
		tabObjects[0] = transform.FindChild("TableGroup").FindChild("BtnMainRenWu").gameObject;//任务按钮
		tabObjects[1] = transform.FindChild("TableGroup").FindChild("BtnDayRenWu").gameObject;//每日任务按钮

		// The second helper drives the two top buttons. Its TabChanged goes to onTabChanged2,
		// which picks the list, while row clicks go to onTabChanged.
		menuHelper = CreateHelper<TabHelper>(gameObject);

		menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged2);
		menuHelper.Enabled = true;
		menuHelper.objects = tabObjects;

		//初始化右侧面板基本信息
		name = gameObject.transform.FindChild("Renwu").FindChild("ItemContext").FindChild("NameText").gameObject;
		context = gameObject.transform.FindChild("Renwu").FindChild("ItemContext").FindChild("ContextText").gameObject;
		state = gameObject.transform.FindChild("Renwu").FindChild("ItemContext").FindChild("StateLabel").gameObject;
		AwardLabel = gameObject.transform.FindChild("Renwu").FindChild("ItemContext").FindChild("AwardLabel").GetComponent<UILabel>();

		//取出进阶任务数据
		onShow ();
	}
	/// <summary>
	/// 主线进阶任务按钮被点击
	/// </summary>
	/// <param name="evt">Evt.</param>
	private void onTabChanged2(CEvent evt)
	{
		// Marks the clicked top button as selected and the other as unselected, then rebuilds rows
		// from the chosen list.
		tabIndex2 = evt.toEvent<HelpEvent>().TabIndex;
		
		for (int i = 0; i < tabObjects.Length; i++)
		{
			tabChangeState(tabObjects[i], i == tabIndex2);
		}
		
		// Scrolls the row panel back to its start so the new list is not shown at the old list's
		// scroll offset.
		taskList.transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();

		// With a non-empty list, the first task is shown and selected as well. An empty list
		// clears the rows, reward cells and detail labels instead.
		if (tabIndex2 == 0) {
				//任务
				if (tasks.Count > 0) {
						ShowRenWu (tasks);
						ShowJinJieItem (tasks [0]);
						tabHelper.SelectIndex = 0;
				} else {
						resetUI();
				}
		} else if (tabIndex2 == 1) {
				//每日任务
				if (todyTasks.Count > 0) {
						ShowRenWu (todyTasks);
						ShowJinJieItem (todyTasks [0]);
						tabHelper.SelectIndex = 0;
				} else {
						resetUI();
				}
		}
	}
	
	/// <summary>
	/// Clears the view when the current list has no tasks. The detail name reads "无" and the
	/// content and state labels are emptied.
	/// </summary>
	private void resetUI()
	{
		//隐藏右侧任务列表

		if(taskList.transform.childCount >0)
		{
			// Destroy is deferred until the end of the frame, so childCount stays fixed during the
			// loop and every child gets visited.
			for(int i = 0;i<taskList.transform.childCount;i++)
			{
				GameObject.Destroy(taskList.transform.GetChild(i).gameObject);
			}
		}

		if (JianLiTable.transform.childCount > 0)
		{
			for(int i = 0;i<JianLiTable.transform.childCount;i++)
			{
				GameObject.Destroy(JianLiTable.transform.GetChild(i).gameObject);
			}
		}
		
		name.GetComponent<UILabel>().text = "无";
		context.GetComponent<UILabel>().text = string.Empty;
		state.GetComponent<UILabel>().text = string.Empty;
	}

	/// <summary>
	/// A selected button gets its collider turned off so it can't be clicked again, and its
	/// background swaps to the highlighted sprite. Unselected buttons are re-enabled with the dark
	/// sprite.
	/// </summary>
	private void tabChangeState(GameObject obj, bool Enabled)
	{
		if (Enabled)
		{
			obj.GetComponent<BoxCollider>().enabled = false;
			obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_yellowlight";
		}
		else
		{
			obj.GetComponent<BoxCollider>().enabled = true;
			obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
		}
	}
	
	//刷新任务列表
	void ShowRenWu(List<JinJieObject> _tasks)
	{
		//重新构建任务列表
		itemList.Clear();

		// Returns the current row objects to the pool before new rows are taken for this list.
		ObjPool.ReturnVisable (UI.renwuItem, taskList.transform);
		for(int i = 0; i < _tasks.Count; i++)
		{
			Debug.Log(_tasks[i].State);
			GameObject obj =ObjPool.TransformOne (taskList.transform, UI.renwuItem);
			// Each row is named by its list index. The Reposition comparer below parses these
			// names back to order the grid, so row i always matches _tasks[i].
			obj.name = i.ToString();
			obj.transform.FindChild("Label").GetComponent<UILabel>().text = _tasks[i].Label;

			// The new marker follows isNew, and the finish marker shows only for FINISH state.
			// Both are set explicitly because pooled rows may carry flags from earlier use.
			if(_tasks[i].isNew) obj.transform.FindChild("NewFlag").gameObject.SetActive(true);
			else obj.transform.FindChild("NewFlag").gameObject.SetActive(false);

			if(_tasks[i].State == (int)TaskSE.TASKSTATE.FINISH)
				obj.transform.FindChild("FinishFlag").gameObject.SetActive(true);
			else
				obj.transform.FindChild("FinishFlag").gameObject.SetActive(false);

			itemList.Add(obj);//加入显示到的任务按钮列表
		}

		// Sorts numerically by the index names, so row "10" comes after row "9" rather than after
		// row "1", as a plain string order would place it.
		taskList.GetComponent<UIGrid>().Reposition(
			delegate(Transform a, Transform b)
			{
			return int.Parse(a.name) - int.Parse(b.name);
			}
			); //对任务列表进行排序
		
		// Giving the helper rows in the same order as the list is what lets onTabChanged map a
		// clicked index straight to tasks[i] or todyTasks[i].
		tabHelper.objects = itemList.ToArray ();//将构建好的任务列表加入到选项卡控制器
	}
	
	//打开进阶任务面板上代码：
	void onShow()
	{
		// Rebuilds both lists from scratch, so a task that left JinJieDict disappears from the
		// view.
		tasks.Clear ();
		todyTasks.Clear ();

		foreach (JinJieObject task in TaskSE.me.JinJieDict.Values) {

			// A task goes to the daily list if its id is a key in the item dictionary under kind
			// 40 of JinjierenwuConfig. Otherwise it goes to the main list.
			Dictionary<int, JinjierenwuConfig.jinjierenwuItem> configDict = ConfigController.me.LoadConfig<JinjierenwuConfig>().jinjiekindDict[40].jinjieItemDict;
			if(configDict.ContainsKey(task.Task.id))
				todyTasks.Add (task);
			else
				tasks.Add (task);
		}

		// The badge on the top buttons counts daily tasks in FINISH state. With two finished and
		// one unfinished, it shows "2". With none finished, it is hidden and reset to "0".
		if(todyTasks.Count > 0)
		{
			int num = 0;
			foreach(JinJieObject item in todyTasks)
			{
				if(item.State == (int)TaskSE.TASKSTATE.FINISH)
					num++;
			}

			GameObject biaoshi = transform.FindChild("TableGroup").FindChild("BiaoShi").gameObject;
			if(num > 0)
			{
				//任务已经完成，但是没有领取则显示提示
				biaoshi.SetActive(true);
				biaoshi.transform.FindChild("Label").GetComponent<UILabel>().text = num.ToString();
			}
			else
			{
				//任务未完成
				biaoshi.SetActive(false);
				biaoshi.transform.FindChild("Label").GetComponent<UILabel>().text = "0";
			}
		}

		//排序
		tasks.Sort(
			delegate(JinJieObject a,JinJieObject b)
			{
				// Higher State sorts first: for a.State 1 and b.State 2, the result is 1, so a
				// goes after b. Within an equal state, a new b returns 1, moving b ahead of a
				// non-new a.
				if(b.State != a.State)
					return b.State - a.State;
				else
				{
					if(b.isNew != a.isNew)
					{
						if(b.isNew) return 1;
						else return 0;
					}
					else return 0;
				}
			}
			);
        // The daily list uses the same ordering, skipped when it is empty.
        if (todyTasks.Count > 0)
        {
            todyTasks.Sort(
            delegate(JinJieObject a, JinJieObject b)
            {
                if (b.State != a.State)
                    return b.State - a.State;
                else
                {
                    if (b.isNew != a.isNew)
                    {
                        if (b.isNew) return 1;
                        else return 0;
                    }
                    else return 0;
                }
            }
            );
        }

		// Redraws whichever list the top buttons last selected and shows its first task. If that
		// list is empty, the view is cleared and the badge hidden.
		if (tabIndex2 == 0) {
				//重新构建任务列表
				ShowRenWu (tasks);
				if (tasks.Count > 0) {
						ShowJinJieItem (tasks [0]);
						tabHelper.SelectIndex = 0;
				} else {
						resetUI();
						//没有任务则隐藏标识
						GameObject biaoshi = transform.FindChild ("TableGroup").FindChild ("BiaoShi").gameObject;
						biaoshi.SetActive (false);
						biaoshi.transform.FindChild ("Label").GetComponent<UILabel> ().text = "0";
				}
		} else {
				ShowRenWu (todyTasks);
				if (todyTasks.Count > 0) {
						ShowJinJieItem (todyTasks [0]);
						tabHelper.SelectIndex = 0;
				} else {
						resetUI();
						//没有任务则隐藏标识
						GameObject biaoshi = transform.FindChild ("TableGroup").FindChild ("BiaoShi").gameObject;
						biaoshi.SetActive (false);
						biaoshi.transform.FindChild ("Label").GetComponent<UILabel> ().text = "0";
				}
		}
	}
	
	/// <summary>
	/// Handles the server reply to the reward request sent from UI_OnClick.
	/// </summary>
	void onGetJinJieTaskAwardAck(ReviceEvent eEvent)
	{
		GetJinJieTaskAwardAck ack = eEvent.GetMsg<GetJinJieTaskAwardAck>();
		
		//错误码处理
		if (ErrorCode(ack.err_no))
		{
			Debug.Log("领取进阶任务奖励:" +ack.id + "成功.");
		}

		// The wait indicator is closed whether or not ErrorCode accepted the reply.
		AppContext.me.CloseXiaoJuHua ();
	}
	
	/// <summary>
	/// Handles a row click: only the clicked row gets the clicked background and loses its new
	/// marker. Its task is then looked up in the list chosen by tabIndex2.
	/// </summary>
	void onTabChanged(CEvent evt)
	{
		tabIndex = evt.toEvent<HelpEvent>().TabIndex;
		for (int i = 0; i < itemList.Count; i++)
		{
			if (i == tabIndex)
			{
				itemList[i].transform.FindChild("NewFlag").gameObject.SetActive(false);
				itemList[i].transform.FindChild("bg").GetComponent<UISprite>().spriteName = "RenWuItemBgClickMn";
				if (tabIndex2 == 0) {
						ShowJinJieItem (tasks [i]);
				} else {
						ShowJinJieItem (todyTasks [i]);
				}
			}
			else
			{
				itemList[i].transform.FindChild("bg").GetComponent<UISprite>().spriteName = "RenWuItemBgNormalMn";
			}
			
		}
	}
	
	/// <summary>
	/// 显示进阶面板任务内容
	/// </summary>
	JinJieObject currentTask;
	/// <summary>
	/// Shows one task in the right-hand panel. It clears the task's isNew flag, so the new marker
	/// is not shown for it on later rebuilds.
	/// </summary>
	void ShowJinJieItem(JinJieObject jinJieObject)
	{
		jinJieObject.isNew = false;
		
		// currentTask is the task the reward button sends in UI_OnClick, so it must follow
		// whatever is shown here.
		currentTask = jinJieObject;
		
		name.GetComponent<UILabel>().text = "[fffce7]" + jinJieObject.Label+"[-]";

		if (jinJieObject.State == (int)TaskSE.TASKSTATE.UNFINISH) state.GetComponent<UILabel>().text = "[0080ff]（未完成）[-]";
		else state.GetComponent<UILabel>().text = "[fbe76e]（完成）[-]";
		
		// Every "br" substring is stripped from the description before it is wrapped in the color
		// tags.
		string text = jinJieObject.Descend.Replace("br",string.Empty);

		context.GetComponent<UILabel>().text = "[fffce7]"+text+"[-]";
		
		// The reward button appears only for tasks in FINISH state. Both UNFINISH and any other
		// state leave it hidden.
		btnGetaward.SetActive(jinJieObject.State == (int)TaskSE.TASKSTATE.FINISH);

		showAwardBoxPic (currentTask.Award);
	}
	
	/// <summary>
	/// Builds one string from a reward list. An entry like "7:1001:5" becomes a JiangliItem(7,
	/// 1001, 5) whose toString text is appended. An empty string gives an empty result.
	/// </summary>
	private string showAward(string award)
	{
		string str = string.Empty;
		if (award != string.Empty)
		{
			// Each comma-separated entry must have three colon-separated integers. A shorter entry
			// or a non-number makes Split/Int32.Parse throw.
			string[] strArr = award.Split(',');
			foreach (string item in strArr)
			{
				string[] s = item.Split(':');
				str += new JiangliItem(Int32.Parse(s[0]),Int32.Parse(s[1]) , Int32.Parse(s[2])).toString();
			}
		}
		return str;
	}

	private int type;
	private int id;
	private int count;
	private string _str;
	/// <summary>
	/// Fills the reward grid from the same "type:id:count" format. It adds one pooled cell per
	/// entry whose type matches a branch; entries of other types produce no cell.
	/// </summary>
	private void showAwardBoxPic(string award)
	{
		// Restores the icon and hides the loading picture on existing cells before pooling them.
		// Cells reused for plain-sprite rewards then show their icon.
		foreach (Transform item in JianLiTable) {
			item.transform.FindChild ("WaitPic").gameObject.SetActive(false);
			item.transform.FindChild ("icon").gameObject.SetActive(true);
		}
		ObjPool.ReturnCollect (UI.RenWuJianLi, JianLiTable);
		if(award != string.Empty)
		{
			// For "x:y:3", count 3 becomes the label " x3" for card rewards and "x3" for all
			// others.
			string[] strArr = award.Split(',');
			foreach (string arr in strArr)
			{
				string[] s = arr.Split(':');
				type = Int32.Parse(s[0]);
				id = Int32.Parse(s[1]);
				count = Int32.Parse(s[2]);
				// Card and item rewards load a picture by id through WaitLoadHelper, hiding the
				// sprite icon. The other types just set a fixed sprite name on the icon.
				if(type == (int)TeXiaoItem.ITEM_TYPE.e_arm_card){
					_str = " " + "x"+count;

					GameObject Card = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					Card.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
					Card.transform.FindChild("icon").gameObject.SetActive(false);
					
					Card.transform.FindChild("WaitPic").gameObject.SetActive(true);
					WaitLoadHelper helper = Card.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
					helper.Respath = "mobile/arm/head/";
					// Looks the card up in MyCardConfig by the reward id. An id that is not
					// present there throws from the indexer.
					helper.url = IDSE.me.GetIDString(MyCardConfig.me.Cards[(uint)id].id) + ".jpg";
					helper.Scale = new Vector3(50, 50, 0);
					helper.Load();
				}else if (type == (int)TeXiaoItem.ITEM_TYPE.e_exp) {
					
					GameObject shenwan = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x"+ count;
					shenwan.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWShenWan";
					shenwan.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
					
				}else if (type == (int)TeXiaoItem.ITEM_TYPE.e_food) {
					GameObject liangcao = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x" + count;
					liangcao.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWLiangCao";
					liangcao.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
					
				}else if (type == (int)TeXiaoItem.ITEM_TYPE.e_bingli) {
					
					GameObject bingli = ObjPool.TransformOne(JianLiTable, UI.RenWuJianLi);
					_str = "x" + count;
					bingli.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWBinLi";
					bingli.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
					
				}else if (type == (int)TeXiaoItem.ITEM_TYPE.e_gold) {
					
					GameObject gold = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x" + count;
					gold.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWGold";
					gold.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
					
				}else if (type == (int)TeXiaoItem.ITEM_TYPE.e_np) {
					
					GameObject NP = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x" + count;
					NP.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWJian";
					NP.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
					
				}else if (type == (int)TeXiaoItem.ITEM_TYPE.e_yuanbao) {
					
					GameObject YB  = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x" + count;
					YB.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWLiJuan";
					YB.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
					
				}else if (type == (int)TeXiaoItem.ITEM_TYPE.e_min_xin) {
					
					GameObject minxin  = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x" + count;
					minxin.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWMinXin";
					minxin.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
				}
				else if (type == (int)TeXiaoItem.ITEM_TYPE.e_award_score) 
				{
					//PVP积分
					GameObject pvp = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x" + count;
					pvp.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWJiFen";
					pvp.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
				}
				else if (type == (int)TeXiaoItem.ITEM_TYPE.e_award_zhangong) 
				{
					//战功
					GameObject zhangong = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x" + count;
					zhangong.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "RWZhanGon";
					zhangong.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
				}
				else if (type == (int)TeXiaoItem.ITEM_TYPE.e_award_jingpo) 
				{
					//攻击精魄            
					GameObject jingpo = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					_str = "x" + count;
					jingpo.transform.FindChild("icon").GetComponent<UISprite>().spriteName = "50008";
					jingpo.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
				}
				else if (type == (int)TeXiaoItem.ITEM_TYPE.e_item) {//道具卡
					// Item rewards resolve their picture through the NormalItemRecords entry for
					// the reward id, which has to exist in ItemConfig.
					NormalItemRecord data = ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords[(uint)id];
					_str = "x" + count;
					GameObject card = ObjPool.TransformOne(JianLiTable,UI.RenWuJianLi);
					card.transform.FindChild("Label").GetComponent<UILabel>().text = _str;
					
					card.transform.FindChild("icon").gameObject.SetActive(false);
					
					card.transform.FindChild("WaitPic").gameObject.SetActive(true);
					WaitLoadHelper helper = card.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
					helper.Respath = "mobile/item/";
					helper.url = IDSE.me.GetIDString(data.id) + ".jpg";
					helper.Scale = new Vector3(50, 50, 0);
					helper.Load();
				}
			}
			// Lays out the grid only after a non-empty reward string. An empty string leaves the
			// cells returned to the pool without repositioning.
			JianLiTable.GetComponent<UIGrid>().Reposition();
		}
	}

	/// <summary>
	/// 进阶任务发生改变,有新任务完成，或者新接任务
	/// </summary>
	private bool waitRef = false;
	/// <summary>
	/// Guards the dirty-flag check and rebuild in onSencond.
	/// </summary>
	private object waitlock = new object();
	/// <summary>
	/// A countdown of Second ticks before a rebuild. At 1, the first tick after a change triggers
	/// onShow, and the count is reset to 1 afterwards.
	/// </summary>
	private int waitRefCount = 1;
	private void onJinJieChange(CEvent e)
	{
		waitRef = true;
	}
	/// <summary>
	/// On each second tick: if the data is dirty, the countdown drops by one. When it reaches zero,
	/// both lists are rebuilt and the flag and countdown are reset.
	/// </summary>
	void onSencond(CEvent e)
	{
		lock (waitlock) {
			if(waitRef && waitRefCount > 0)
			{
				waitRefCount --;
				if(waitRefCount == 0)
				{
					Debug.Log("开始刷新:" + Time.time);
					onShow();
					
					waitRef = false;
					waitRefCount = 1;
				}
			}
		}
	}

	/// <summary>
	/// Receives its own clicks and also those forwarded from RenwuUI's default branch.
	/// </summary>
	public override void UI_OnClick(NGUIEvent evt)
	{
		switch (evt.Targert.name)
		{
			//关闭本面板
			case "btnQuit":
			{
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				Close();
				break;
			}
			//点击领取按钮
			case "btnGetaward":
			{
				// The click only goes on when sf是否可点击(1) returns true. Otherwise it returns
				// without sound or request.
				if(!sf是否可点击(1))
					return;
				
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				GetJinJieTaskAwardReq req = new GetJinJieTaskAwardReq();
				// The request carries the id of the task last shown by ShowJinJieItem.
				req.id = currentTask.Task.id;
				Send(ProtocType.GetJinJieTaskAwardReq, req);
				break;	
			}
		}
	}
}

/// <summary>
/// 包含 
/// 进阶
/// 每日任务
/// 文鼎
/// 友情点
/// </summary>
public class RenwuUI : BaseView
{
    //点击按钮
    private GameObject[] tabObjects;
    //窗体集合
    private GameObject[] subWin;
    /// <summary>
    /// The panel component added in onRegister. It gets every click whose name isn't btnQuit.
    /// </summary>
    private JinJiePanel jiejieP;
    private int tabIndex;
    private TabHelper menuHelper;

    //更改按钮状态
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        // Besides the collider and sprite, the selected tab is moved to y 181 and unselected ones
        // to y 186, a 5-unit shift.
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "stab_selctedhuang";
            obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, 181f, 0);
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "stab_greennormal";
            obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, 186f, 0);
        }
    }

    public override void InitData(Dictionary<string, object> objects)
    {
    }

    private void Update()
    {
    }

    public override void onRegister()
    {
        Transform transform = gameObject.transform;

        // tabObjects and subWin are index-aligned: button i shows sub-window i, and onTabChanged
        // loops over both with the same index.
        tabObjects = new GameObject[4];
        tabObjects[0] = transform.FindChild("Table").FindChild("Btn_qiyue").gameObject;
        tabObjects[1] = transform.FindChild("Table").FindChild("Btn_renwu").gameObject;
        tabObjects[2] = transform.FindChild("Table").FindChild("Btn_wending").gameObject;
        tabObjects[3] = transform.FindChild("Table").FindChild("Btn_minxin").gameObject;

        subWin = new GameObject[4];
        subWin[0] = transform.FindChild("Qiyue").gameObject;
        subWin[1] = transform.FindChild("Renwu").gameObject;
        subWin[2] = transform.FindChild("Wending").gameObject;
        subWin[3] = transform.FindChild("Minxin").gameObject;


        // Setting SelectIndex to 0 after the listener and objects are in place starts the view on
        // the first tab.
        menuHelper = gameObject.AddComponent<TabHelper>();
        menuHelper.Enabled = true;
        menuHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        menuHelper.objects = tabObjects;
        menuHelper.SelectIndex = 0;

        //初始化进阶面板
        jiejieP = gameObject.AddComponent<JinJiePanel>();
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            //关闭本面板
            case "btnQuit":
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);
                    Close();
                    break;
                }
            // The task panel sits on this object beside this view; its clicks (btnGetaward) go on to it.
            default:
                jiejieP.UI_OnClick(evt);
                break;
        }
    }

    private void onTabChanged(CEvent evt)
    {
        tabIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < tabObjects.Length; i++)
        {
            // Exactly one sub-window is active, the one matching the chosen tab. All others are
            // hidden and their buttons re-enabled.
            subWin[i].SetActive(i == tabIndex);
            tabChangeState(tabObjects[i], i == tabIndex);
        }

        // Only the tab whose index equals WindowIndex.Renwu dispatches the JinJieShow event.
        if (tabIndex == (int)WindowIndex.Renwu)
        {
            dEvent(RenWuEvent.JinJieShow());
        }
    }
}

/// <summary>
/// 文定面板
/// </summary>
public class WenDingPanel : MonoBehaviour
{
}



/// <summary>
/// 容魂面板
/// </summary>
public class RHaniManager : MonoBehaviour
{
	private GameObject mRoot = null;
	private RonghunUI mRongHunui = null;
	private void Awake()
	{
		// Walks three parents up from this object to reach the root and takes its RonghunUI
		// component. Both stay null if Awake has not run.
		this.mRoot = this.transform.parent.parent.parent.gameObject;
		this.mRongHunui = this.mRoot.GetComponent<RonghunUI>();
	}


	private void AnimationEnd()
	{
	}
	
}

/// <summary>
/// 容魂卡牌
/// </summary>
public class RonghunCard : BaseView
{
}


/// <summary>
/// 容魂视频
/// </summary>
public class RonghunSM : BaseView
{
	public override void onRegister()
	{
		base.onRegister();
	}
	
	
	public override void OnDestroy()
	{
		base.OnDestroy();
	}
	
	/// <summary>
	/// Only a click on an object named "Quit" is handled: it plays the button sound and closes the
	/// view.
	/// </summary>
	public override void UI_OnClick(NGUIEvent evt)
	{
		switch (evt.Targert.name)
		{
			//关闭本面板
			case "Quit":
			{
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				Close();
				break;
			}
		}
	}
}

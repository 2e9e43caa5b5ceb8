/*
 * Runs a chain of stages whose list comes from HuangJinConfig. onRegister builds one boss item per
 * stage and the five-hero formation row. Server state arrives through InitData or a
 * HuangJinPanleDataAck message, and both reach setData. setData stores the state, works out
 * whether a run is in progress (isLP) and how far stages are unlocked (lastIndex), then marks and
 * selects stage items. Clicks on unlocked stages change clickID and refill the five queue slots,
 * while the buttons send start, stop, buy and award requests. bossId and stepDic must be filled in
 * onRegister before setData runs, because setData indexes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protoc;
using protoc.gameproto;
using pEntitys.xml;



/// <summary>
/// 黄巾连破
/// </summary>
public class LianPoPanel : BaseView {

	/// <summary>
	/// These values choose which marker openBoss shows on a stage item; a flag of 0 hides all three
	/// markers.
	/// </summary>
	private enum openStates{
		lockF = 1,
		successF = 2,
		failF = 3
	};

	/// <summary>
	/// Set by setData and by a successful start ack. While true, stage selection and award claiming
	/// are refused with a warning.
	/// </summary>
	private bool isLP = false;
	//选中关卡ID
	private int clickID = 0;

	/// <summary>
	/// Stays null until InitData or a data message arrives. Stage clicks and itemClick check for
	/// null before using it.
	/// </summary>
	private HuangJinPanleDataAck _panelData;
	/// <summary>
	/// Stage ids in config order. A stage's position in this list is the index compared with
	/// lastIndex and with the position of cur_step.
	/// </summary>
	private ArrayList bossId = new ArrayList();//BOSS数组ID
	private Dictionary<int,HuangJinConfig.stepItem> stepDic = new Dictionary<int, HuangJinConfig.stepItem>();//关卡信息
	private UIGrid bossGrid;
	private GameObject topGrid;
	public GameObject armItem;
	/// <summary>
	/// Width of the first boss item's Background sprite, read once in onRegister. The boss grid
	/// uses it plus 3 as its cell width and the hero grid uses it plus 7.
	/// </summary>
	private float cellWd = 0.0f;
	private UIGrid wuJiangGrid;
	/// <summary>
	/// Indexed by the formation's zxID (1 to 8). Slot 0 is empty because a zxID of 0 hides the
	/// label instead.
	/// </summary>
	private string[] zhengXingStr = new string[9]{string.Empty,"锥形","锋矢","雁行","方圆","长蛇","鹤翼","八卦","背水"};

	//解锁到关卡
	private int lastIndex;
	//失败上限次
	private uint failCount = ConfigController.me.LoadConfig<HuangJinConfig>().failCount;


	public override void UI_OnClick(NGUIEvent evt){

		switch (evt.Targert.name)
		{
			case "btnQuit":
				onCloseCallBack(null);
				break;
			case "Btn_Help":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				AppContext.me.PushObj(gameObject);
				UIShow(UI.HelpUI).Params("winname",UI.HuangJinUI).MiniLoader().SetParent(UILayer.top).dEvent();
				break;
			case "Btn_zhongzhi":
				YesOrNo("提示", "终止连破将结束本次连破，可以领取奖励或者重新开始。\n是否要结束当前的黄巾连破？", onZZ2, null,null,null);
				break;
			case "Btn_BianDui":
				UIShow(UI.BianDui).SetParent(UILayer.top).MiniLoader().dEvent();
				AppContext.me.PushObj(gameObject);
				break;
			case "Btn_start":
				onLianPo();
				break;
			case "Btn_award":
				if(!isLP){
					PlaySoundEff(MusicManagerUI.me.MusicButton);
					Send(ProtocType.LingQuHuangJinLianPoJiangLiReq,new LingQuHuangJinLianPoJiangLiReq());
				}else{
					Warn("连破进行中，请稍后领取");
				}
				break;
		}

		// Boss items are named like "03_bossItem". Splitting gives "03" and "bossItem", and "03"
		// parses to stage id 3. A click counts only when no run is active, data is loaded, the id
		// is in bossId and its position is at most lastIndex; with lastIndex 2, only positions 0
		// to 2 react.
		string[] temp = evt.Targert.name.Split('_');
		if(temp.Length>1 && temp[1]=="bossItem"){
			if(!isLP){
				if(_panelData != null){
					int id = int.Parse(temp[0]);
					if(bossId.IndexOf(id) != -1 && (bossId.IndexOf(id)) <= lastIndex){
						// The glow moves from the item of the previous clickID, found through the
						// same two-digit name, to the clicked item.
						if(clickID != id){
							evt.Targert.transform.FindChild("selectGlow").gameObject.SetActive(true);
							GameObject lastItem = base.transform.FindChild("topGrid").FindChild("bossSp").FindChild(clickID.ToString("d2")+"_bossItem").gameObject;
							lastItem.transform.FindChild("selectGlow").gameObject.SetActive(false);
							clickID = id;
						}
						
						// The label shows the 1-based position, so the stage at position 0 reads
						// as stage 1.
						base.transform.FindChild("label_gate").GetComponent<UILabel>().text = '第'+(bossId.IndexOf(clickID) + 1).ToString()+'关';
						itemClick();
					}
				}
			}else{
				Warn("连破进行中，请稍后选择");
			}

		}
		
	}

	public override void UI_OnDrop (NGUIEvent evt)
	{
		int count = bossId.Count;
		//数量到8个有一个向左的箭头
		int maxRight = 10;
		// With 10 stages and a cell width of 80, MaxLeft is -(10-8)*80-10 = -170. Both arrows are
		// shown first. Past -170 the left arrow is hidden, and above 10 the right arrow is hidden.
		float MaxLeft = -(count-8)*bossGrid.cellWidth - maxRight;

		base.transform.FindChild("arr_right").gameObject.SetActive(true);
		base.transform.FindChild("arr_left").gameObject.SetActive(true);

		if(topGrid.transform.localPosition.x < MaxLeft ){
			//最右边
			base.transform.FindChild("arr_left").gameObject.SetActive(false);
		}else if(topGrid.transform.localPosition.x > maxRight){
			//最左边
			base.transform.FindChild("arr_right").gameObject.SetActive(false);
		}
	}

	//关闭界面回调
	private void onCloseCallBack(List<object> Data){
		AppContext.me.PopObj();
		Close();
	}

	//终止活动回调
	private void onZZ2(List<object> Data){
		Send(ProtocType.ZhongZhiHuangJinLianPoReq,new ZhongZhiHuangJinLianPoReq());
	}

	//开始连破
	private void onLianPo(){
		//有剩余次数
		if(_panelData.max_today_use_count - _panelData.today_use_count >0){
			var req = new KaiShiHuangJinLianPoReq();
			req.step = (uint)clickID;
	
			Send(ProtocType.KaiShiHuangJinLianPoReq,req);
		}else{
			if(_panelData.end_war_reason == 0){
				var req = new KaiShiHuangJinLianPoReq();
				req.step = (uint)clickID;
			
				Send(ProtocType.KaiShiHuangJinLianPoReq,req);
			}else{
				if(_panelData.max_today_buy_count - _panelData.today_buy_count >0){
					YesOrNo("提示","是否使用道具增加一次连破次数?",buyuse,null,null,null);
				}else{
					Warn("今日连破次数已使用完，请明天再来！");
				}
			}
		}
	}
	
	//购买次数
	private void buyuse(List<object> Data){
		// Runs only when the confirm dialog is accepted; the result is handled in
		// onBuyHuangJinCountAck.
		Send(ProtocType.BuyHuangJinCountReq,new BuyHuangJinCountReq());
	}

	//初始化
	public override void onRegister (){
		base.onRegister ();
		// bossSp and its grid are created under topGrid only if missing; an existing bossSp is
		// reused.
		List<HuangJinConfig.stepItem> stepList = ConfigController.me.LoadConfig<HuangJinConfig>().stepList;
		int stepCount = stepList.Count;

		topGrid = transform.FindChild("topGrid").gameObject;
		GameObject bossSp;
		if(topGrid.transform.FindChild("bossSp") == null){
			bossSp = NGUITools.AddChild(topGrid);
			bossSp.transform.localPosition = new Vector3(-324f,157,0);
			bossSp.name = "bossSp";
			bossGrid = bossSp.AddComponent<UIGrid>();
		}else{
			bossSp = topGrid.transform.FindChild("bossSp").gameObject;
		}

		for(int i=0;i<stepCount; i++){
			// Each stage item is named with a two-digit id, so id 5 becomes "05_bossItem".
			// openBoss, initSelect and click handling look items up with the same format.
			GameObject addItem = NGUITools.AddChild(bossSp,armItem);
			int id = stepList[i].id;
			if(addItem != null){
				bossId.Add(id);
				// stepDic is keyed by id, so a repeated id overwrites the earlier config entry,
				// while bossId keeps both.
				stepDic[id] = stepList[i];

				addItem.name = id.ToString("d2")+"_bossItem";

				//获取cellWidth
				if(cellWd == 0){
					cellWd = addItem.transform.FindChild("Background").GetComponent<UISprite>().width;
				}
			}
		}

		if(bossGrid != null){
			bossGrid = bossSp.GetComponent<UIGrid>();
		}else{
			bossGrid = bossSp.AddComponent<UIGrid>();
		}
		// sorted is false so Reposition lays items out in creation order, which is config order,
		// matching bossId positions.
		bossGrid.cellWidth = cellWd + 3; 
		bossGrid.sorted = false;
		bossGrid.Reposition();

		// Both run after the stage list is built, so later data messages and events find bossId
		// and stepDic filled.
		showFiveWJ();
		receiveEvt ();
	}

	//刷新五个武将
	private void updateQueue(int stepId){
		// Fills the five queue slots from the stage's queueItem list, which needs at least five
		// entries. A slot's flag shows only when the stage has a war log with step_state of 0 or
		// below and the slot matches cur_step_queue_index.
		List<pEntitys.xml.HuangJinConfig.QueueItem> queueList = stepDic[stepId].queueItem;
		List<ThisTimeHuangJinWar> warlogs = _panelData.warlogs;
		ThisTimeHuangJinWar war = warlogs.Find(bk=>bk.step == stepId);
		int cur_step = _panelData.cur_step;//当前关卡
		int queueIndex = _panelData.cur_step_queue_index;//当前队列
		
		for(int i=0 ; i<5 ; i++){
			GameObject WJSp = base.transform.FindChild("queueSp_" + i).gameObject;
			WJSp.transform.FindChild("name").GetComponent<UILabel>().text = queueList[i].name;
			
			bool flag = false;
			//display flag
			if(war != null && war.step_state <= 0 && i == queueIndex){
				flag = true;
			}
			WJSp.transform.FindChild("flag").gameObject.SetActive(flag);

			if(i == 4){
				// Msg is split on ';'. For "a;b", a stage with positive step_state shows "b" and
				// otherwise shows "a". With no ';' the success case leaves the old text.
				string[] temp = stepDic[stepId].Msg.Split(';');
				if(war != null && war.step_state > 0){
					if(temp.Length>1){
						WJSp.transform.FindChild("msg").GetComponent<UILabel>().text = temp[1];
					}
				}else{
					WJSp.transform.FindChild("msg").GetComponent<UILabel>().text = temp[0];
				}

				// The stage's armId picks the card, and the card's PinZhiID picks the "bg_"
				// background sprite for the last slot.
				CardRecordObject card = MyCardConfig.me.Cards[(uint)stepDic[stepId].armId];
				WJSp.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "bg_"+card.PinZhiID;
				WaitLoadHelper waJia = WJSp.transform.FindChild("WaitPic").gameObject.GetComponent<WaitLoadHelper>();
				waJia.url = stepDic[stepId].armId +".jpg";
				waJia.Load();
				WJSp.transform.FindChild("WaitPic").FindChild("textTureSp").localScale = new Vector3(0.725f,1,1);
			}
		}
	}

	//显示变队数据
	private void showFiveWJ(){
		// Shows formation 0 of BianDuiDict. Hero items are reused by the name "i_wuJiangItem" or
		// created once. Slots past the arm count are hidden, so rerunning after a formation change
		// leaves no stale items.
		BianDuiObj song = ArmSE.me.BianDuiDict[0];
		List<ArmObject> arms = song.Arms;

		GameObject bottomGrid = base.transform.FindChild("bottomGrid").gameObject;
		GameObject zxSp = bottomGrid.transform.FindChild("zhengXing").gameObject;
		// A zxID of 0 hides the formation label instead of indexing the empty entry.
		if(song.zxID !=0){
			zxSp.SetActive(true);
			zxSp.transform.FindChild("label").GetComponent<UILabel>().text = zhengXingStr[(int)song.zxID];
		}else{
			zxSp.SetActive(false);
		}

		GameObject grid;
		if(base.transform.FindChild("wuJiangSp") == null){
			grid = NGUITools.AddChild(base.gameObject);
			grid.transform.localPosition = new Vector3(-354.6f,-175,0);
			grid.name = "wuJiangSp";
			wuJiangGrid = grid.AddComponent<UIGrid>();
		}else{
			grid = base.transform.FindChild("wuJiangSp").gameObject;
			wuJiangGrid = grid.GetComponent<UIGrid>();
		}
		GameObject addItem;
		int count = arms.Count;
		for(int i=0 ; i<5 ; i++){
			WaitLoadHelper temp;

			GameObject Djs = bottomGrid.transform.FindChild("daoju_"+i).gameObject;
			// The item icon for slot i is hidden first and shown again only when that arm has an
			// Item.
			Djs.SetActive(false);
			if(grid.transform.FindChild(""+i+"_wuJiangItem") != null){
				addItem = grid.transform.FindChild(""+i+"_wuJiangItem").gameObject;
			}else{
				addItem = null;
			}

			if(i<count){
				if(addItem == null){
					addItem = NGUITools.AddChild(grid,armItem);
					addItem.name =""+i+"_wuJiangItem";
				}
				addItem.SetActive(true);
				temp = addItem.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
				temp.url = IDSE.me.GetIDString(arms[i].Card.id)+".jpg";
				temp.Load();
				addItem.transform.FindChild("WaitPic").FindChild("textTureSp").localScale = new Vector3(0.775f,0.775f,1);
				addItem.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "b"+arms[i].Card.PinZhiID ;
				addItem.transform.FindChild("Name").GetComponent<UILabel>().text = arms[i].Card.name;

				if(arms[i].Item != null){
					Djs.SetActive(true);
					temp = Djs.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
					temp.url =arms[i].Item.id+".jpg";
					temp.Load();
					Djs.transform.FindChild("WaitPic").FindChild("textTureSp").localScale = new Vector3(0.45f,0.45f,1);
				}
			}else if(addItem != null){
				addItem.SetActive(false);
			}


		}
		wuJiangGrid.cellWidth = cellWd + 7;
		wuJiangGrid.Reposition();

	}

	/// <summary>
	/// Always hides all three markers first, so calling it without a flag leaves a plain item. Each
	/// call also reloads the boss picture and name.
	/// </summary>
	private void openBoss(int stepId,uint flag = 0){
		GameObject item = base.transform.FindChild("topGrid").FindChild("bossSp").FindChild(stepId.ToString("d2")+"_bossItem").gameObject;

		item.transform.FindChild("success").gameObject.SetActive(false);
		item.transform.FindChild("fail").gameObject.SetActive(false);
		item.transform.FindChild("lock").gameObject.SetActive(false);
		switch (flag) {
		case (uint)openStates.failF:
			item.transform.FindChild("fail").gameObject.SetActive(true);
			break;
		case (uint)openStates.lockF:
			item.transform.FindChild("lock").gameObject.SetActive(true);
			break;
		case (uint)openStates.successF:
			item.transform.FindChild("success").gameObject.SetActive(true);
			break;
		default:
			break;
		}
		WaitLoadHelper BosspPic = item.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
		BosspPic.url = IDSE.me.GetIDString(stepDic[stepId].armId)+".jpg";
		BosspPic.Load();
		item.transform.FindChild ("WaitPic").FindChild ("textTureSp").localScale = new Vector3 (0.775f, 0.775f, 1);
		item.transform.FindChild("Name").GetComponent<UILabel>().text = stepDic[stepId].Name;
	}

	//选中事件
	private void itemClick(){
		if(_panelData == null){
			Warn("读取数据异常，请重新打开");
			return;
		}
		updateQueue(clickID);
	}

	/// <summary>
	/// The params must hold a HuangJinPanleDataAck under "data"; the cast fails for any other type.
	/// </summary>
	public override void InitData (Dictionary<string, object> objects)
	{
		base.InitData (objects);
		setData((HuangJinPanleDataAck)objects ["data"]);
	}

	//消息监听
	private void receiveEvt(){
		// Covers panel data refresh, start result, buy result, the local formation-refresh event,
		// award result and the run-ended notice.
		reciveListener(ProtocType.HuangJinPanleDataAck, updateAll);
		reciveListener(ProtocType.KaiShiHuangJinLianPoAck, onKaiShiHuangJinLianPoAck);
		reciveListener(ProtocType.BuyHuangJinCountAck, onBuyHuangJinCountAck);
		addEventListener (BossWarEvent.BossBianDuRefresh, onSubBianDuiAck);
		reciveListener(ProtocType.LingQuHuangJinLianPoJiangLiAck,onAward);
		reciveListener(ProtocType.EndHuangJinWarReasonNtf,onEndHuangJinWarReasonNtf);
	}

	//领取奖励返回
	private void onAward(ReviceEvent e){
		LingQuHuangJinLianPoJiangLiAck message = e.GetMsg<LingQuHuangJinLianPoJiangLiAck>();
		//check the server response
		if(message.err_no != 0){
			Warn(ErrorSE.me.Err[message.err_no]);
		}else{
			Warn("领取成功");
		}
	}

	//刷变队事件回调
	private void onSubBianDuiAck(NbLab.U3D.Event.CEvent evt)
	{
		showFiveWJ();
	}

	//结束连破提醒
	private void onEndHuangJinWarReasonNtf(ReviceEvent e){
		EndHuangJinWarReasonNtf message = e.GetMsg<EndHuangJinWarReasonNtf>();
		//check the server response
		if(message.err_no != 0){
			// -315 gets a dedicated message quoting failCount; other codes use the shared error
			// text.
			if(message.err_no == -315){
				Warn("该关卡已连续失败"+failCount+"次，被终止连破");
			}else{
				Warn(ErrorSE.me.Err[message.err_no]);
			}
		}
	}

	private void onBuy(ReviceEvent e){
		BuyHuangJinCountAck response = e.GetMsg <BuyHuangJinCountAck>();
		
		//check the server response
		if(response.err_no!=0){
			Warn(ErrorSE.me.Err[response.err_no]);
		}else{
			Warn("购买成功");
		}
	}

	//开始关卡回调
	private void onKaiShiHuangJinLianPoAck(ReviceEvent e)
	{
		KaiShiHuangJinLianPoAck ss = e.GetMsg<KaiShiHuangJinLianPoAck>();
		if (ss.err_no == 0)
		{
			// Only the flag changes here; the button label and stop button follow the next
			// setData.
			isLP = true;
		}
		else
		{
			Warn(ErrorSE.me.Err[ss.err_no]);
		}
	}

	//使用道具回调
	private void onBuyHuangJinCountAck(ReviceEvent e)
	{
		BuyHuangJinCountAck ss = e.GetMsg<BuyHuangJinCountAck>();
		if (ss.err_no != 0)
		{
			Warn(ErrorSE.me.Err[ss.err_no]);
		}
		else
		{
			Warn("道具使用成功");
		}
	}

	//更新数据
	private void updateAll(ReviceEvent e)
	{
		setData(e.GetMsg<HuangJinPanleDataAck>());
	}

	//购买次数
	private void onBuyCount()
	{
		Send(ProtocType.BuyHuangJinCountReq,new BuyHuangJinCountReq());
	}

	private void updateRest(){
		// Clamped so a used count above the maximum shows 0 remaining, not a negative number.
		int times =  _panelData.max_today_use_count - _panelData.today_use_count;
		if(times <0)times=0;
		base.transform.FindChild("label_times").GetComponent<UILabel>().text = "剩余"+times+"次";
	}

	//界面打开进来初始化选中的关卡
	private void initSelect(int selectId = 0){
		// Returns if the id is already selected. An id not in bossId falls back to the first
		// stage. The chosen item's markers are cleared through openBoss with no flag.
		if(clickID == selectId) return;

		//去掉上个关卡选中
		int lasetIndex = bossId.IndexOf(clickID);
		if(lasetIndex != -1){
			GameObject lastItem = base.transform.FindChild("topGrid").FindChild("bossSp").FindChild(clickID.ToString("d2")+"_bossItem").gameObject;
			lastItem.transform.FindChild("selectGlow").gameObject.SetActive(false);
		}

		//选择选中的关卡
		int cIndex = bossId.IndexOf(selectId);
		if(cIndex!=-1){
			clickID = selectId;
		}else{
			clickID = (int)bossId[0];
		}
		GameObject clickItem = base.transform.FindChild("topGrid").FindChild("bossSp").FindChild(clickID.ToString("d2")+"_bossItem").gameObject;
		clickItem.transform.FindChild("selectGlow").gameObject.SetActive(true);
		openBoss(clickID);
		itemClick();
	}

	//获取数据
	private void setData(HuangJinPanleDataAck value)
	{
		// The same object reference is ignored, so only a new message re-runs the layout.
		if(_panelData != value){
			_panelData = value;

			updateRest();
			int cur_step_fail_count = _panelData.cur_step_fail_count;
			// A current step with fewer failures than failCount marks a run in progress. A nonzero
			// end_war_reason then overrides this back to not running. Neither branch otherwise
			// resets isLP.
			if(_panelData.cur_step != 0 && cur_step_fail_count<failCount){
				base.transform.FindChild("Btn_start").FindChild("Label").GetComponent<UILabel>().text = "继续连破";
				isLP = true;
			}
			if(_panelData.end_war_reason != 0){
				base.transform.FindChild("Btn_start").FindChild("Label").GetComponent<UILabel>().text = "开始连破";
				isLP = false;
			}
			base.transform.FindChild("Btn_zhongzhi").gameObject.SetActive(isLP);

			int count = bossId.Count;
			int curId = bossId.IndexOf(_panelData.cur_step);//当前关卡id
			lastIndex = bossId.IndexOf(_panelData.cur_last_jiesuo);//最后解锁的关卡id

			// The fallback for an id not in bossId: a value above the last configured id unlocks
			// everything, and 0 unlocks the first stage. With ids 1 to 10 and cur_last_jiesuo 12,
			// lastIndex becomes 9. Any other unknown value leaves -1.
			if(lastIndex == -1){
				if(_panelData.cur_last_jiesuo > (int)bossId[count-1]){
					lastIndex = count-1;
				}else if(_panelData.cur_last_jiesuo == 0){
					lastIndex = 0;
				}
			}

			//没有开启连破
			if(curId == -1){
				// With no active run, positions 0 to lastIndex are shown plain and the first is
				// selected. With lastIndex -1 nothing is drawn.
				for(int i=0;i <=lastIndex ;i++){
					openBoss((int)bossId[i]);
					if(i == 0){
						initSelect((int)bossId[i]);
					}
				}
				return;
			}
			
			//开启连破
			bool selected = false;
			// Stages up to the current one show success, fail or lock from their war logs. The
			// current stage is selected if it is not yet won. The first stage after it within
			// lastIndex is selected if nothing else was. Stages past lastIndex keep their previous
			// look.
			for(int i=0 ; i<count ;i++){
				int stepId = (int)bossId[i];
				ThisTimeHuangJinWar war = _panelData.warlogs.Find(bk=>bk.step == stepId);

				if(i <= curId){
					//解锁
					if(war != null){
						//关卡状态
						if(war.step_state > 0){
							//成功
							openBoss(stepId,(uint)openStates.successF);
						}else{

							if(i==curId){
								//突破中 第一关
								initSelect(stepId);
								selected = true;
							}
							if(war.step_state < 0){
								openBoss(stepId,(uint)openStates.failF);
							}
						}
					}else if(i<curId){
						// Earlier stages with no war log get the lock marker.
						openBoss(stepId,(uint)openStates.lockF);
					}					
				}else if(i<= lastIndex){
					
					if(i == (curId+1) && !selected){
						initSelect(stepId);//第几关
					}else{
						openBoss(stepId);
					}
				}
			}

		}
	}
}

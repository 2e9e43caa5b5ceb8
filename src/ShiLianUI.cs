/*
 * Drives the challenge screen: a ranking table of nearby players, a counter of used and allowed
 * attempts, and buttons to challenge, buy attempts, clear the cooldown and open related panels.
 * commonFunc builds the rows, first from the cached ShiLianSE.me.records in init and later from
 * each GetExerciseRankAck, and it also picks the default target in playerID. Clicking a row
 * replaces that target, and BattleBt sends an ExerciseReq for it. An accepted ExerciseAck requests
 * a fresh ranking, which redraws the table. Grid layout is postponed to the next Update through
 * waitReposition.
 */
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using pEntitys.xml;
using NbLab.U3D.Event;
using pEntitys.Config;
using UnityEngine;

public class ShiLianRecordObj : MonoBehaviour {
	//战报id
    public ulong logID;
}

public class ShiLianUI : BaseView {
	
	GameObject T3;
	GameObject Table;
	GameObject Buttons;
	/// <summary>
	/// The current challenge target. commonFunc sets it to the highlighted or fallback record, and
	/// a row click replaces it; BattleBt and LookPlayerBt send it.
	/// </summary>
	ulong playerID;
	/// <summary>
	/// curCount and maxCount mirror the counter and are kept by onShiLianChange. The BattleBt cap
	/// check reads ShiLianSE.me directly instead.
	/// </summary>
	int curCount;
	int maxCount;
	int tabIndex = 0;
	/// <summary>
	/// Set when commonFunc draws the row whose idx equals maxRank. When it stays false, commonFunc
	/// falls back to the record at minRank.
	/// </summary>
	bool isFind = false;
	/// <summary>
	/// Set at the end of commonFunc and consumed once by Update.
	/// </summary>
	bool waitReposition = false;

	/// <summary>
	/// 试炼次数
	/// </summary>
	private int ShiLianCount;
	
	public override void onRegister()
	{

		//gameobject

		T3 = transform.FindChild("Labels").FindChild("T3").gameObject;
		
		Table = transform.FindChild("Panel").FindChild("Table").gameObject;

		Buttons = transform.FindChild("Buttons").gameObject;

		reciveListener(ProtocType.BuyExerciseCountAck,onBuyExerciseCountAck);
		reciveListener(ProtocType.UseYuanBaoClearExerciseCDAck,onUseYuanBaoClearExerciseCDAck);
		reciveListener(ProtocType.GetExerciseRankAck,onGetExerciseRankAck);
		reciveListener(ProtocType.ExerciseAck,onExerciseAck);
		
		addEventListener(ShiLianEvent.ShiLianLength, onShiLianChange);
		
		// init draws from the cached records right away, so the table is not empty before any rank
		// ack arrives.
		init();
		// maxCount stays 0 when ExerciseCount has not been cached.
		if(ShiLianSE.me.ExerciseCount != null)
		{
			maxCount = ShiLianSE.me.ExerciseCount.max_cout;
		}
		
	}



	/****************************************购买试炼次数***********************************************/
	private void sendBuyExerciseCountReq()
	{
		BuyExerciseCountReq req = new BuyExerciseCountReq();
		Send (ProtocType.BuyExerciseCountReq,req);
	}
	
	private void onBuyExerciseCountAck(ReviceEvent evt)
	{
		BuyExerciseCountAck ack = evt.GetMsg<BuyExerciseCountAck>();
		
		// A message is shown only when ErrorCode accepts err_no; otherwise nothing further happens
		// here.
		if(ErrorCode(ack.err_no))
		{
			Error("购买试炼次数成功");
		}
	}
	/****************************************清除试炼CD***********************************************/
	private void onUseYuanBaoClearExerciseCDAck(ReviceEvent evt)
	{
		UseYuanBaoClearExerciseCDAck ack = evt.GetMsg<UseYuanBaoClearExerciseCDAck>();
		
		if(ErrorCode(ack.err_no))
		{
			Warn("清除试炼CD成功");
		}
	}
	
	/// <summary>
	/// 获取试炼榜
	/// </summary>
	private void sendGetExerciseRankReq()
	{
		GetExerciseRankReq req = new GetExerciseRankReq();
		Send (ProtocType.GetExerciseRankReq,req);
	}
	
	private void sendExerciseReq(ulong playerid)
	{
		ExerciseReq req = new ExerciseReq();
		
		req.playerid = playerid;
		
		Send (ProtocType.ExerciseReq,req);
	}
	
	/// <summary>
	/// 挑战产生的结果
	/// </summary>
	/// <param name="evt">Evt.</param>
	private void onExerciseAck(ReviceEvent evt)
	{
		ExerciseAck ack = evt.GetMsg<ExerciseAck>();
		
		if(ErrorCode(ack.error_no))
		{
			// Requests the ranking again after a challenge, so the table is redrawn with the new
			// order.
			sendGetExerciseRankReq();
		}
	}
	
	///<summary>
	///挑战的试炼次数发生变化
	/// </summary>
	void onShiLianChange(CEvent evt)
	{
		// This reads cur_cout and max_cout on ShiLianSE.me itself, while commonFunc writes the
		// same label from ExerciseCount. Whichever runs last decides the text.
		T3.GetComponent<UILabel>().text = ShiLianSE.me.cur_cout + "/" + ShiLianSE.me.max_cout;
		curCount = ShiLianSE.me.cur_cout;
		maxCount = ShiLianSE.me.max_cout;
	}
	
	/// <summary>
	/// 试炼榜数据
	/// </summary>
	void onGetExerciseRankAck(ReviceEvent evt)
	{
		ClearTableData();
		GetExerciseRankAck ack = evt.GetMsg<GetExerciseRankAck>();
		
		List<ExerciseRandRecord> records = ack.record;
		
		commonFunc(records);
	}
	
	/// <summary>
	/// 初始化
	/// </summary>
	void init()
	{
		ClearTableData();
		List<ExerciseRandRecord> records = ShiLianSE.me.records;
		commonFunc(records);
	}
	
	void commonFunc(List<ExerciseRandRecord> records)
	{
		// Makes three passes over records. The first finds the player's own idx and derives the
		// default target rank maxRank. The second derives minRank, the lowest idx to draw. The
		// third draws the rows from minRank on and marks the target. If the player is absent,
		// myRank stays 0, giving minRank 1 and maxRank 0.
		int recordCount = records.Count;
		int minRank = 0;
		int myRank = 0;
		int maxRank = 0;
		isFind = false;
		
		if(ShiLianSE.me.ExerciseCount != null)
		{
			T3.GetComponent<UILabel>().text = ShiLianSE.me.ExerciseCount.cur_cout + "/" + ShiLianSE.me.ExerciseCount.max_cout;
		}
		
		for(int j = 0;j < recordCount;j++)
		{
			if(records[j].playerid == PlayerSE.me.PlayerID)
			{
				myRank = records[j].idx;
				// The target is a fixed step above the player's own rank, and the step grows as
				// the rank gets lower. Rank 150 targets 149, 300 targets 297, 1500 targets 1490
				// and 20000 targets 19900. Rank 1 targets rank 2.
				if(myRank!=1)
				{
					if(myRank>1&&myRank<=200)
					{
						maxRank = myRank - 1;
					}
					if(myRank>=201&&myRank<=500)
					{
						maxRank = myRank - 3;
					}
					if(myRank>=501&&myRank<=1000)
					{
						maxRank = myRank - 5;
					}
					if(myRank>=1001&&myRank<=2000)
					{
						maxRank = myRank - 10;
					}
					if(myRank>=2001&&myRank<=4000)
					{
						maxRank = myRank - 20;
					}
					if(myRank>=4001&&myRank<=7000)
					{
						maxRank = myRank - 30;
					}
					if(myRank>= 7001&&myRank<=12000)
					{
						maxRank = myRank - 40;
					}
					if(myRank>= 12001&&myRank<=17000)
					{
						maxRank = myRank - 50;
					}
					if(myRank>= 17001)
					{
						maxRank = myRank - 100;
					}
				}
				else
				{
					maxRank = 2;
				}
				
				Debug.Log("我的排名是"+myRank);
			}
		}
		
		
		// minRank is rewritten on every pass, so only the last record's idx counts. The offset is
		// seven times the maxRank step: own rank 300 and a last idx of 305 give 305 − 21 = 284.
		// Own ranks 0 through 7 give minRank 1.
		for(int i=0;i<recordCount;i++)
		{
			if(myRank - 7 > 0)
			{
				if(myRank>1&&myRank<=200)
				{
					minRank = records[i].idx - 7;
				}
				if(myRank>=201&&myRank<=500)
				{
					minRank = records[i].idx - 21;
				}
				if(myRank>=501&&myRank<=1000)
				{
					minRank = records[i].idx - 35;
				}
				if(myRank>=1001&&myRank<=2000)
				{
					minRank = records[i].idx - 70;
				}
				if(myRank>=2001&&myRank<=4000)
				{
					minRank = records[i].idx - 140;
				}
				if(myRank>=4001&&myRank<=7000)
				{
					minRank = records[i].idx - 210;
				}
				if(myRank>= 7001&&myRank<=12000)
				{
					minRank = records[i].idx - 280;
				}
				if(myRank>= 12001&&myRank<=17000)
				{
					minRank = records[i].idx - 350;
				}
				if(myRank>= 17001)
				{
					minRank = records[i].idx - 700;
				}
			}
			else
			{
				minRank = 1;
			}
		}
		
		for(int i =0 ;i< recordCount;i++)
		{
			uint exp = records[i].exp;
			uint money = records[i].gold;
			int idx = records[i].idx;
			string name = records[i].name;
			ulong playerid = records[i].playerid;
			// Rows are drawn only for an idx at or above minRank, so with minRank 284 the first
			// drawn row has idx 284.
			if(records[i].idx >= minRank)
			{
				GameObject one = ObjPool.TransformOne(Table.transform,UI.ShiLianItem);

				
				// Striping follows the record index i, so skipped records still shift the pattern.
				if (i % 2 == 0)
				{
					one.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 0f;
				}
				else
				{
					one.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 0.4f;
				}

				
				// The player's own row is coloured red; otherwise both branches fill the same
				// texts and hide the view button.
				if(playerid== PlayerSE.me.PlayerID)
				{
					one.transform.FindChild("T2").GetComponent<UILabel>().color = Color.red;
					one.transform.FindChild("T3").GetComponent<UILabel>().color = Color.red;
					one.transform.FindChild("T4").GetComponent<UILabel>().color = Color.red;

					one.transform.FindChild("T2").GetComponent<UILabel>().text = idx.ToString();
					one.transform.FindChild("T3").GetComponent<UILabel>().text = name;
					one.transform.FindChild("T4").GetComponent<UILabel>().text = exp.ToString();
					one.transform.FindChild("LookPlayerBt").gameObject.SetActive(false);
					
					one.AddComponent<ShiLianObj>().playerID = playerid;
				}
				else
				{
					one.transform.FindChild("T2").GetComponent<UILabel>().text = idx.ToString();
					one.transform.FindChild("T3").GetComponent<UILabel>().text = name;
					one.transform.FindChild("T4").GetComponent<UILabel>().text = exp.ToString();
					one.transform.FindChild("LookPlayerBt").gameObject.SetActive(false);
					
					one.AddComponent<ShiLianObj>().playerID = playerid;
				}

				// Only the row at maxRank gets the highlight and the view button, and it becomes
				// the default target.
				if(records[i].idx == maxRank)
				{
					one.transform.FindChild("hight").gameObject.SetActive(true);
					one.transform.FindChild("LookPlayerBt").gameObject.SetActive(true);
					playerID = playerid;
					isFind = true;
				}
			}
		}

		// When no drawn row matched the default target on this refresh, the player at minRank is
		// chosen instead.
		if(!isFind)
		{
			// The last record whose idx equals minRank wins. If none matches, playerID keeps its
			// previous value.
			for(int k=0;k<records.Count;k++)
			{
				if (records[k]!=null && records[k].idx == minRank)
				{
					Debug.Log("没有查找到我的上一名次,选择第"+records[k].playerid+"玩家挑战");
					playerID = records[k].playerid;
				}
			}
		}

		// Layout waits for Update because rows removed by ClearTableData are destroyed only at the
		// end of the frame, and repositioning now would still count them.
		waitReposition = true;
	}

    public override void Update()
    {
        base.Update();

        // Runs the deferred Reposition once for each commonFunc call.
        if (Table != null && waitReposition)
        {
            waitReposition = false;
            Table.GetComponent<UIGrid>().Reposition();
        }
    }
	
	
	/// <summary>
	/// 清空TableData
	/// </summary>
	void ClearTableData()
	{
		if(Table.transform.childCount > 0)
		{
			foreach(Transform t in Table.transform)
			{
				Destroy(t.gameObject);
			}
		}
		
	}
	
	
	public override void UI_OnClick (NGUIEvent evt)
	{     
		switch (evt.Targert.name) {
			
		case "btnQuit":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			AppContext.me.PopObj();
                Close();
			break;
				
		case "BattleBt":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// The cap check reads the counters on ShiLianSE.me, not the mirrored fields.
			if(ShiLianSE.me.cur_cout >= ShiLianSE.me.max_cout)
			{
				Error("今日试炼次数已达到上限");
				return;
			}
			
			// With no cooldown left, the challenge is sent at once. Otherwise a clear-cooldown
			// dialog opens, priced by calShiLianCD2.
			if(CdSE.me.ExerciseStopCdTime <= 0)
			{
				sendExerciseReq(playerID);
			}else
			{
                onClearExerciseCD((uint)calShiLianCD2((int)CdSE.me.ExerciseStopCdTime));
			}
               
			break;
		case "BtJianLi":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// This view is pushed before its overlay opens; BtPaiMeng and BtRecord open theirs
			// without pushing.
			AppContext.me.PushObj(this.gameObject);
			UIShow(UI.ShiLianAward).MiniLoader().SetParent(UILayer.top).dEvent();
			break;
		case "BtPaiMeng":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
                UIShow(UI.ShiLianPaiHangUI).MiniLoader().SetParent(UILayer.top).dEvent();
			break;
		case "BtRecord":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			UIShow(UI.ShiLianBattleRecord).MiniLoader().SetParent(UILayer.top).dEvent();
			break;
		case "AddBt":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// The price comes from GetShiLianLengthCost. Confirming calls onYes, which sends the
			// purchase request.
			string mytip0 = "购买试炼次数需要" + GetShiLianLengthCost() + "元宝";
			YesOrNo("提示",mytip0,onYes,null,null,null);
			break;
		case "LookPlayerBt":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// Sends the current target playerID in a ViewDangAn event and records this object as
			// the waiting view.
			AppContext.me.WaitPlayerViewGameObject = gameObject;
			PlayerEvent _evv = new PlayerEvent(PlayerEvent.ViewDangAn);
			_evv.playerid = playerID;
			dEvent(_evv);
			AppContext.me.PushObj(this.gameObject);
			break;
		case "BtnHelp":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			AppContext.me.PushObj(this.gameObject);
			UIShow(UI.HelpUI).Params("winname","Mid_ShilianUI").MiniLoader().SetParent(UILayer.top).dEvent();
			break;
		}

		// Any clicked object carrying ShiLianObj counts as a row: the highlight and view button
		// move to it, and its id becomes the target. This check runs after the switch, so it
		// applies even when the name matched a case.
		if(evt.Targert.GetComponent<ShiLianObj>())
		{
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			ShiLianObj clicktarget = evt.Targert.GetComponent<ShiLianObj>();
			ResertBar();
			evt.Targert.transform.FindChild("hight").gameObject.SetActive(true);
			evt.Targert.transform.FindChild("LookPlayerBt").gameObject.SetActive(true);
			if(clicktarget!=null)
			{
				playerID = clicktarget.playerID;
			}
			
		}
	}
	
	void onYes(List<object> Params)
	{
		sendBuyExerciseCountReq();
	}
	
	void ResertBar()
	{
		// Every child of Table must have hight and LookPlayerBt children.
		int count = Table.transform.childCount;
		
		if(count > 0)
		{
			for(int i = 0;i < count;i++)
			{
				Transform trans = Table.transform.GetChild(i);
				trans.FindChild("hight").gameObject.SetActive(false);
				trans.FindChild("LookPlayerBt").gameObject.SetActive(false);
			}
		}
		
	}
	
	void GetCountFromVipLevel()
	{
		uint vipLevel = PlayerSE.me.vipLevel;
		// vipLevel is used as a key into vipDict, so the player's level must have an entry there.
		ShiLianCount =  ConfigController.me.LoadConfig<VipConfig>().vipDict[(int)vipLevel].shilian;
	}
	
	/// <summary>
	/// 计算购买一次试炼次数需要消耗的元宝数
	/// </summary>
	/// <returns>The shi lian length cost.</returns>
	int GetShiLianLengthCost()
	{
		// The cost rises by 2 for each attempt above 10 in max_cout. max_cout 10 gives count 1 and
		// a cost of 20, and 12 gives 24, so the cost is 2 × max_cout in total.
		int count = ShiLianSE.me.max_cout + 1 - 10;
		return 20 + (count - 1) * 2;
	}
	
	///////////////////////
	void onClearExerciseCD(uint _price)
	{
		uint needMoney = _price;
		uint yuanbao = PlayerSE.me.yuanbao;
		uint liquan = PlayerSE.me.qYuanBao;
		
		// The three checks are exclusive: yuanbao covers the price, only qYuanBao covers it, or
		// neither does. The first two offer a confirm that sends the clear request with
		// currency_kind 2 or 1 respectively; the third shows a dialog with no callback.
		if(yuanbao >= needMoney)
		{
			YesOrNo("清除CD", "使用" + needMoney + "礼券或元宝清除CD(优先使用礼券)",sendUseLiJuanClearExerciseCDReq,null,null,null);
		}
		
		if(yuanbao < needMoney && liquan >= needMoney)
		{
			YesOrNo("清除CD", "使用" + needMoney + "礼券或元宝清除CD(优先使用礼券)",sendUseYuanBaoClearExerciseCDReq,null,null,null);
		}
		
		if(yuanbao < needMoney && liquan < needMoney)
		{
			YesOrNo("清除CD", "礼券和元宝不足,请充值",null,null,null,null);
		}
		
	}
	
	/// <summary>
	/// 清除CD
	/// </summary>
	void sendUseYuanBaoClearExerciseCDReq(List<object> Params)
	{
		UseYuanBaoClearExerciseCDReq req = new UseYuanBaoClearExerciseCDReq();
		req.currency_kind = 1;
		Send(ProtocType.UseYuanBaoClearExerciseCDReq,req);
	}

	void sendUseLiJuanClearExerciseCDReq(List<object> Params)
	{
		UseYuanBaoClearExerciseCDReq req = new UseYuanBaoClearExerciseCDReq();
		req.currency_kind = 2;
		Send(ProtocType.UseYuanBaoClearExerciseCDReq,req);
	}
	
	private int calShiLianCD (int time)
	{
		// The price steps up by 2 for each full minute of remaining time. 0–59 gives 10, 150 gives
		// 14, and 300 or more gives 20; a negative time gives 0.
		if (time >= 0 && time < 60) {
			return 10;
		} else if (time >= 60 && time < 120) {
			return 12;
		} else if (time >= 120 && time < 180) {
			return 14;
		} else if (time >= 180 && time < 240) {
			return 16;
		} else if (time >= 240 && time < 300) {
			return 18;
		} else if (time >= 300) {
			return 20;
		}
		return 0;
	}

    private int calShiLianCD2(int time)
    {
        // Returns a fixed price of 5 whatever the time; this is the price BattleBt passes to
        // onClearExerciseCD.
        return 5;
    }
	
}

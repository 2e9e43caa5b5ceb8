/*
 * Shows a grid of system tip icons, each a named child of "grid" toggled by ShowTip from flags on
 * TipSE and from ArmSE's pending skills. ShowTip reruns on each registered data-change event and
 * dispatches TipEvent.SysTip with the child's name for every icon it turns on. Clicking an icon's
 * "bg" child opens the matching window and usually clears its flag. Boss battle network acks are
 * stored on BossWarSE, and the NPC ack opens the boss war window. The whole view hides while
 * UI.HZMain is loaded and reappears when it closes.
 */
using System;
using System.Linq;
using UnityEngine;
using protoc;

public class SysTipUI : BaseView
{
	UI_CenterChildren tipCenterChildren;
	public UIGrid tipGrid;
	
	public override void onRegister ()
	{
		base.onRegister ();
		
		this.addEventListener(DataChangeEvent.TipChange,ShowTip);
		this.addEventListener(DataChangeEvent.ArmLearnSkill, ShowTip);
		this.addEventListener(DataChangeEvent.WaitLearnSkill, ShowTip);
		this.addEventListener(DataChangeEvent.FriendAddInvite, ShowTip);
		this.addEventListener(DataChangeEvent.ArmAndSkllChange, onArmAndSkillChange);
		this.addEventListener(DataChangeEvent.ShowEmailMsg,ShowTip);
		this.addEventListener(BossWarEvent.BossBattleIntoReadyState,ShowTip );
		this.addEventListener(ViewEvent.Loaded, onViewLoaded);
		this.addEventListener(ViewEvent.Closed, onViewClosed);

		reciveListener(protoc.ProtocType.JoinInBossBattleAck,onJoinInBossBattleAck);
		reciveListener(protoc.ProtocType.BossBattleMapInfoAck,onBossBattleMapInfoAck);
		reciveListener(protoc.ProtocType.GetBossBattleNPCACK,onGetBossBattleNPCACK);
		reciveListener(protoc.ProtocType.GetYaoHunAck,onGetYaoHunAck);
		reciveListener(protoc.ProtocType.GetCurBossBattleCDAck,onGetCurBossBattleCDAck);
		reciveListener(protoc.ProtocType.GetPlayerMsgAck,onGetPlayerMsgAck);
		reciveListener(protoc.ProtocType.GetBossBattleLeftTimeAck,onGetBossBattleLeftTimeAck);
		
		this.tipGrid=this.transform.FindChild("grid").GetComponent<UIGrid>();
		tipCenterChildren=this.transform.FindChild("grid").GetComponent<UI_CenterChildren>();
		// Starts with every tip hidden, then ShowTip(null) turns on only those whose conditions
		// currently hold.
		for(int i=0;i<tipGrid.transform.childCount;i++){
			tipGrid.transform.GetChild(i).gameObject.SetActive(false);
		}
		ShowTip(null);
	}
	private void onViewLoaded(NbLab.U3D.Event.CEvent evt){
		ViewEvent _e=evt.toEvent<ViewEvent>();
		if(_e.UI==UI.HZMain){
			this.gameObject.SetActive (false);
		}
	}
	private void onViewClosed(NbLab.U3D.Event.CEvent evt){
		ViewEvent _e=evt.toEvent<ViewEvent>();
		if(_e.UI==UI.HZMain){
			this.gameObject.SetActive (true);
		}
	}
	#region BossWar
	private void sendJoinInBossBattleReq()
	{
		protoc.gameproto.JoinInBossBattleReq _msg = new protoc.gameproto.JoinInBossBattleReq();
		this.Send(protoc.ProtocType.JoinInBossBattleReq, _msg);
	}
	private void onJoinInBossBattleAck(ReviceEvent evt)
	{
		protoc.gameproto.JoinInBossBattleAck msg = evt.GetMsg<protoc.gameproto.JoinInBossBattleAck>();
	}
	
	private void onBossBattleMapInfoAck(ReviceEvent evt)
	{
		protoc.gameproto.BossBattleMapInfoAck msg = evt.GetMsg<protoc.gameproto.BossBattleMapInfoAck>();
		BossWarSE.me.mapInfoAck=msg;
	}

	/// <summary>
	/// Arrival of the NPC data opens the boss war window as a single instance and clears the
	/// BossWar tip flag.
	/// </summary>
	private void onGetBossBattleNPCACK(ReviceEvent evt)
	{
		protoc.gameproto.GetBossBattleNPCACK msg = evt.GetMsg<protoc.gameproto.GetBossBattleNPCACK>();
		BossWarSE.me.NPCACK=msg;
		 UIShow(UI.BSBossWarUI).SetParent(UILayer.NoFightLayerBg).OnlyOne().MiniLoader().dEvent();
		TipSE.me.BossWar=false;
	}

	private void onGetYaoHunAck(ReviceEvent evt)
	{
		protoc.gameproto.GetYaoHunAck msg = evt.GetMsg<protoc.gameproto.GetYaoHunAck>();
	}

	private void onGetCurBossBattleCDAck(ReviceEvent evt)
	{
		protoc.gameproto.GetCurBossBattleCDAck msg = evt.GetMsg<protoc.gameproto.GetCurBossBattleCDAck>();
		BossWarSE.me.BattleCDAck=msg;
	}

	private void onGetPlayerMsgAck(ReviceEvent evt)
	{
		protoc.gameproto.GetPlayerMsgAck msg = evt.GetMsg<protoc.gameproto.GetPlayerMsgAck>();
		BossWarSE.me.PlayerMsgAck=msg;
	}

	private void onGetBossBattleLeftTimeAck(ReviceEvent evt)
	{
		protoc.gameproto.GetBossBattleLeftTimeAck msg = evt.GetMsg<protoc.gameproto.GetBossBattleLeftTimeAck>();
		BossWarSE.me.BattleLeftTimeAck=msg;
	}
	#endregion
	/// <summary>
	/// The evt argument is not read, so this can be called with null. Order matters only for the
	/// SysTip events dispatched; Reposition and Recenter run once at the end to lay out whichever
	/// children are active.
	/// </summary>
	private void ShowTip(NbLab.U3D.Event.CEvent evt)
	{
		#region you
		if(TipSE.me.YouJian)
		{
			tipGrid.transform.Find("1you").gameObject.SetActive(true);
			this.dEvent(new TipEvent(TipEvent.SysTip, "1you"));
		}
		else{
			
			tipGrid.transform.Find("1you").gameObject.SetActive(false);
		}
		#endregion
		#region vip
		if(TipSE.me.Vip)
		{
			tipGrid.transform.Find("6vip").gameObject.SetActive(true);
			this.dEvent(new TipEvent(TipEvent.SysTip, "6vip"));
		}
		else{
			tipGrid.transform.Find("6vip").gameObject.SetActive(false);
		}
		#endregion
		#region hao
		// Unlike the other tips, this one has no else branch: ShowTip only ever turns it on, and
		// it goes off only when clicked.
		if(TipSE.me.HaoYou)
		{
			tipGrid.transform.Find("0hao").gameObject.SetActive(true);
			this.dEvent(new TipEvent(TipEvent.SysTip, "0hao"));
		}
		#endregion
		#region ji
		// Driven by the pending skill count rather than a TipSE flag, so it stays visible until
		// ArmSE reports no skills left to learn.
		if(ArmSE.me.WaitLearnSkills().Count()>0)
		{
			tipGrid.transform.Find("9ji").gameObject.SetActive(true);
			this.dEvent(new TipEvent(TipEvent.SysTip, "9ji"));
		}
		else{
			tipGrid.transform.Find("9ji").gameObject.SetActive(false);
		}
		#endregion
		#region bosswar
		if(TipSE.me.BossWar)
		{
			tipGrid.transform.FindChild("10BossWar").gameObject.SetActive(true);
			// The event key is the child name "10BossWar".
			this.dEvent(new TipEvent(TipEvent.SysTip, "10BossWar"));
		}
		else{
			tipGrid.transform.FindChild("10BossWar").gameObject.SetActive(false);
		}
		#endregion
		tipGrid.Reposition();
		tipCenterChildren.Recenter();
	}
	/// <summary>
	/// Only clicks on a child named "bg" are handled, and the tip is identified by that child's
	/// parent name, so renaming either breaks the routing.
	/// </summary>
	public override void UI_OnClick (NGUIEvent evt)
	{
		base.UI_OnClick (evt);
		switch(evt.Targert.name){
			case "bg":
				switch(evt.Targert.transform.parent.name){
					case "6vip":
						evt.Targert.transform.parent.gameObject.SetActive(false);
						TipSE.me.Vip=false;
						UIShow(UI.VipUI).MiniLoader().SetParent(UILayer.top).dEvent();
						break;
					case "1you":
						evt.Targert.transform.parent.gameObject.SetActive(false);
						TipSE.me.YouJian=false;
						UIShow(UI.YouJian).MiniLoader().SetParent(UILayer.middle).dEvent();
						break;
					case "0hao":
						PlaySoundEff(MusicManagerUI.me.MusicButton);
						evt.Targert.transform.parent.gameObject.SetActive(false);
						tipGrid.Reposition();
						tipCenterChildren.Recenter();
						UIShow(UI.FriendReqUI).MiniLoader().SetParent(UILayer.top).dEvent();
						// The friend window itself opens only when no guide is running. If friend
						// data is not initialised yet, WaitOpenWin is set and EnterSocialReq is
						// sent, and a waiting indicator is shown instead.
						if(!AppContext.me.GuidUI.isRunging)
						{
							if(FriendSE.me.InitFlag)
							{
								UIShow(UI.FriendUI).MiniLoader().dEvent();
							}
							else{
								FriendSE.me.WaitOpenWin=true;
								protoc.gameproto.EnterSocialReq _msg=new protoc.gameproto.EnterSocialReq();
								Send(protoc.ProtocType.EnterSocialReq,_msg);
								AppContext.me.ShowXiaoJuHua("等待好友数据");
							}
						}
						TipSE.me.HaoYou=false;
						break;
					// This tip is not hidden here; it stays until ShowTip finds no pending skills.
					case "9ji":
						PlaySoundEff(MusicManagerUI.me.MusicButton);
						UIShow(UI.LearnSkillUI).MiniLoader().SetParent(UILayer.middle).dEvent();
						break;
					// Clicking only sends the join request; the boss war window opens later, when
					// onGetBossBattleNPCACK receives its reply.
					case "10BossWar":
						PlaySoundEff(MusicManagerUI.me.MusicButton);
						sendJoinInBossBattleReq();
						TipSE.me.BossWar=false;
						tipGrid.transform.FindChild("10BossWar").gameObject.SetActive(false);
						break;
				}
			break;
		}
	}
	/// <summary>
	/// Any arm or skill change recounts pending skills by rerunning ShowTip.
	/// </summary>
	private void onArmAndSkillChange(NbLab.U3D.Event.CEvent e)
	{
		DataChangeEvent evt = e.toEvent<DataChangeEvent>();
		ShowTip(null);
	}
}

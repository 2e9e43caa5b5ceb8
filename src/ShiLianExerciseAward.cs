/*
 * Shows a reward panel with rank, gold amount and time left, and lets the player claim the reward.
 * init fills the labels and sets the claim button from ShiLianSE data, and it runs again on each
 * ExerciseAward event; ExerciseAwardTimeChange refreshes only the time label. Clicking BLinQu
 * sends GetShiLianAwardReq. A successful ack darkens and disables the button and sets
 * ShiLianSE.me.canLiQu, which init reads to keep the button disabled.
 */
using UnityEngine;
using System;
using protoc;
using protoc.gameproto;
using NbLab.U3D.Event;

	public class ShiLianExerciseAward : BaseView
	{
		GameObject Use;
		GameObject btnGet;
		
		public override void onRegister()
		{
			base.onRegister();
			Use = transform.FindChild("Use").gameObject;
			Use.transform.FindChild("Line4").gameObject.SetActive(false);
			btnGet = transform.FindChild("BLinQu").gameObject;
			
			addEventListener(ShiLianEvent.ExerciseAward, onExerciseAward);
			addEventListener(ShiLianEvent.ExerciseAwardTimeChange, onExerciseAwardTimeChange);
			
			reciveListener(ProtocType.GetShiLianAwardAck, onGetShiLianAwardAck);
			
			init();
		}
		
		void onExerciseAwardTimeChange( CEvent evt )
		{
			Use.transform.FindChild("Line3").FindChild("timeNum").GetComponent<UILabel>().text = StrHelper.SecondTohms(ShiLianSE.me.shiLianAwardTimeData.leftTime);
		}
		
		void init()
		{
			// The labels are filled only when the time data exists, but the values shown come from
			// _ugean.
			if (ShiLianSE.me.shiLianAwardTimeData != null)
			{
				UpdateGetExerciseAwardNtf data = ShiLianSE.me._ugean;
				int gold_num = data.gold_award;
				bool hasF = data.has_get_award;
				int rank = data.rank_idx;
				long lefttime = data.remaining_time;
				
				Use.transform.FindChild("Line1").FindChild("score").GetComponent<UILabel>().text = rank.ToString();
				Use.transform.FindChild("Line2").FindChild("goldNum").GetComponent<UILabel>().text = gold_num.ToString();
				Use.transform.FindChild("Line3").FindChild("timeNum").GetComponent<UILabel>().text = StrHelper.SecondTohms(lefttime);
				
				// canLiQu is set true only after a successful claim, so false leaves the button
				// green and clickable, while true darkens and disables it.
				if (!ShiLianSE.me.canLiQu)
				{
					btnGet.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_greendark";
					btnGet.GetComponent<BoxCollider>().enabled = true;
				}
				else
				{
					btnGet.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
					btnGet.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
		
		void onExerciseAward( CEvent evt )
		{
			init();
		}
		
		void sendGetExerciseAwardReq()
		{
			GetShiLianAwardReq req = new GetShiLianAwardReq();
			Send(ProtocType.GetShiLianAwardReq, req);
		}
		
		void onGetShiLianAwardAck(ReviceEvent evt)
		{
			GetShiLianAwardAck ack = evt.GetMsg<GetShiLianAwardAck>();
			// Error shows the result text in both cases; only success changes the button and the
			// shared flag.
			if (ErrorCode(ack.err_no))
			{
				Error("领取奖励成功");
				btnGet.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "btn_dark";
				btnGet.GetComponent<BoxCollider>().enabled = false;
				ShiLianSE.me.canLiQu = true;
			}
			else
			{
				Error("领取奖励失败");
			}
		}
	
		public override void UI_OnClick( NGUIEvent evt )
		{
			base.UI_OnClick(evt);
			switch( evt.Targert.name )
			{
				case "BLinQu":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				sendGetExerciseAwardReq();
				break;
				
				case "btnQuit":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				// Pops the top object from AppContext before the panel closes.
				AppContext.me.PopObj();
				Close();
				break;
			}
		}

	}

/*
 * Shows a battle log as rows in a UIGrid table. On register it adds a row for each stored
 * ExerciseLog from ShiLianSE, from the last index to the first, and later it appends rows as
 * ShiLianChange events arrive. Three handlers share that one event and each keeps only its own
 * ChangeObj tag, routing personal logs to Rs and system streak notices to ReshSys. Rows built by
 * Rs carry a ShiLianRecordObj holding the log id. Clicking such a row highlights its Divide sprite
 * and stores that id in logID, which the view button sends in GetWatchExerciseWarLog.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using protoc;
using protoc.gameproto;
using NbLab.U3D.Event;

	public class ShiLianBattleRecord : BaseView
	{
		/// <summary>
		/// Parent of all record rows; the UIGrid on it lays them out.
		/// </summary>
		GameObject Table; 
		
		/// <summary>
		/// Texts built by ReshSys: lsNtfList holds the streak-ending notices and zjNtfList the
		/// streak notices. Both only grow while the view lives.
		/// </summary>
		List<string> lsNtfList = new List<string>();
		List<string> zjNtfList = new List<string>();
		
		/// <summary>
		/// True until Rs builds its first row, which is highlighted and becomes the default logID.
		/// </summary>
		bool isFist = true;
		
		/// <summary>
		/// Id of the selected record. It stays 0 until Rs builds a row or a row carrying
		/// ShiLianRecordObj is clicked.
		/// </summary>
		private ulong logID;
		
		public override void onRegister()
		{
			Table = transform.FindChild("Panel").FindChild("Table").gameObject;
			// All three handlers run for every ShiLianChange event, so each one checks ChangeObj
			// and ignores the others' payloads.
			addEventListener( ShiLianEvent.ShiLianChange,   onAddMyExerciseLogNtf );
			addEventListener( ShiLianEvent.ShiLianChange,   onAddSysExerciseZhongjieNtf );
			addEventListener( ShiLianEvent.ShiLianChange,   onAddSysExerciseLianshengNtf );
			// Stored logs are drawn at once, so the first stored-log row takes the default
			// highlight before any event row.
			UpdateUI();
		}
		
		void onAddSysExerciseLianshengNtf(CEvent evt)
		{
			ShiLianEvent ShiLianEvt = evt.toEvent<ShiLianEvent>();
            if (ShiLianEvt.ChangeObj == "AddSysExerciseLianshengNtf")
            {
                // The cast throws if Data holds another type under this tag; null data is ignored.
                AddSysExerciseLianshengNtf data = (AddSysExerciseLianshengNtf)ShiLianEvt.Data;
				if (data != null)
				{
					ReshSys( null, data );
				}
            }
		}
		
		void onAddSysExerciseZhongjieNtf(CEvent evt)
		{
			ShiLianEvent ShiLianEvt = evt.toEvent<ShiLianEvent>();
            if (ShiLianEvt.ChangeObj == "AddSysExerciseZhongjieNtf")
            {
                AddSysExerciseZhongjieNtf data = (AddSysExerciseZhongjieNtf)ShiLianEvt.Data;
				if (data != null)
				{
					ReshSys( data, null);
				}
            }
		}
		
		void onAddMyExerciseLogNtf(CEvent evt)
		{
			ShiLianEvent ShiLianEvt = evt.toEvent<ShiLianEvent>();
            if (ShiLianEvt.ChangeObj == "ExerciseLog")
            {
                ExerciseLog data = (ExerciseLog)ShiLianEvt.Data;
				if (data != null)
				{
					UpdateMyLog( data );
				}
            }
		}
		
		/// <summary>
		/// Unpacks one log and hands its fields to Rs, the same path UpdateUI uses for stored logs.
		/// </summary>
		void UpdateMyLog( ExerciseLog log )
		{
			MsgNodePlayerIDName attacker = log.attacker;
			int beizhongjie = log.beizhongjie;
			ulong id = log.id;
			int liansheng = log.liansheng;
			int liansheng_exp = log.liansheng_exp;
			int rankchange = log.rankchange;
			MsgNodePlayerIDName unattacker = log.unattacker;
			long wartime = log.wartime;
			int win = log.win;
			int zhongjie = log.zhongjie;
			int zhongjie_exp = log.zhongjie_exp;

			Rs(attacker, beizhongjie, id, liansheng, liansheng_exp, rankchange, unattacker,
			   wartime, win, zhongjie, zhongjie_exp);
		}
		
		/// <summary>
		/// Builds one notice row for each non-null argument; the handlers pass exactly one. Rows
		/// made here get no ShiLianRecordObj, so clicking them leaves logID unchanged.
		/// </summary>
		void ReshSys( AddSysExerciseZhongjieNtf zj, AddSysExerciseLianshengNtf ls )
		{
			string sInfo;
			if( zj != null )
			{
				sInfo = "[1d9bff]" + zj.attacker.name + "[-]一不小心终结了[1d9bff]" + zj.unattacer.name + "[-]的[ff0000]" + zj.zhongjie_liansheng + "连胜[-]，额外获得了" + zj.liansheng_exp;
				// Only the newest entry of the list is added to the table on each notification.
				lsNtfList.Add( sInfo );
				
				if( lsNtfList.Count > 0 )
				{
					for( int i = lsNtfList.Count - 1; i < lsNtfList.Count; i ++ )
					{
						GameObject temp = ObjPool.TransformOne( Table.transform, UI.SLBattleRecord );
						temp.transform.FindChild( "Label" ).GetComponent<UILabel>().text = lsNtfList[i];
					}
					Table.GetComponent<UIGrid>().Reposition();
				}	
			}
			
			if( ls != null )
			{
				// Streak wording has three tiers: up to 10, 11 to 50, and above 50. From 30 on an
				// extra phrase is appended, so a streak of 35 takes the middle tier plus that
				// phrase.
				string ZJRank;
				if (ls.liansheng <= 10)
				{
					ZJRank = "势如破竹, 在试炼场中";
				}
				else if (ls.liansheng <= 50)
				{
					ZJRank = "如日中天, 突破重围达成";
				}
				else
				{
					ZJRank = "如入无人之境, 已经到达";
				}
				sInfo = "玩家" + "[1d9bff]" + ls.attacker.name + "[-]" + ZJRank + "[ff0000]" + ls.liansheng + "连胜[-],额外获得了" + ls.liansheng_exp + (ls.liansheng >= 30 ? ",准备封王了" : string.Empty);
				zjNtfList.Add( sInfo );
				if( zjNtfList.Count > 0 )
				{
					// Starts at the last index, so the loop runs once and only the notice just
					// added gets a row.
					for( int i = zjNtfList.Count - 1; i < zjNtfList.Count; i ++ )
					{
						GameObject temp = ObjPool.TransformOne( Table.transform, UI.SLBattleRecord );
						temp.transform.FindChild( "Label" ).GetComponent<UILabel>().text =zjNtfList[i];
					}
					Table.GetComponent<UIGrid>().Reposition();
				}	
			}
		}
		
		void sendGetWatchExerciseWarLog()
		{
			GetWatchExerciseWarLog req = new GetWatchExerciseWarLog();
			req.id = logID;
			Debug.Log("LOGID" + logID);
			Send(ProtocType.GetWatchExerciseWarLog, req);
		}
		
		/// <summary>
		/// Walks the stored logs from the last index down to 0, adding one row for each; an empty
		/// list adds nothing.
		/// </summary>
		void UpdateUI()
		{
			List<ExerciseLog> exerciseLogs = ShiLianSE.me.Exerciselogs; 
			int iCount = exerciseLogs.Count;
			
			if (iCount > 0)
			{
				for (int i = iCount - 1; i >= 0; i--)
				{
					MsgNodePlayerIDName attacker = exerciseLogs[i].attacker;
					int beizhongjie = exerciseLogs[i].beizhongjie;
					ulong id = exerciseLogs[i].id;
					int liansheng = exerciseLogs[i].liansheng;
					int liansheng_exp = exerciseLogs[i].liansheng_exp;
					int rankchange = exerciseLogs[i].rankchange;
					MsgNodePlayerIDName unattacker = exerciseLogs[i].unattacker;
					long wartime = exerciseLogs[i].wartime;
					int win = exerciseLogs[i].win;
					int zhongjie = exerciseLogs[i].zhongjie;
					int zhongjie_exp = exerciseLogs[i].zhongjie_exp;
					Rs(attacker, beizhongjie, id, liansheng, liansheng_exp, rankchange, unattacker,
					   wartime, win, zhongjie,zhongjie_exp);
				}
			}
		}
		
		/// <summary>
		/// Picks the row text by testing whether the attacker's name matches the local player,
		/// whether win is at least 1, and the sign of rankchange. For losses it also tests whether
		/// lianSheng is above 0. Win texts print rankchange as it is, while loss texts print it
		/// without a minus sign, so -3 reads as 3.
		/// </summary>
		void Rs(MsgNodePlayerIDName attacker, int beizhongjie, ulong id, int lianSheng, int lianshengexp, int rankchange, MsgNodePlayerIDName unattacker,
					long wartime, int win, int zhongjie, int zhongjieexp )
		{
			string sInfo;
			string sTime = FormatTime(wartime);
			// The local player is recognised by name, not id; a matching attacker name selects the
			// wording in which the local player is the challenger.
			if( attacker.name == PlayerSE.me.playername )
			{
				if( win >= 1 )
				{
					if (rankchange == 0)
						{
							sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[ff0000]胜利了[-]，排名不变([f351b4]" + lianSheng + "连胜)[-]";
						}
						else if (rankchange < 0)
						{
							sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[ff0000]胜利了[-]，排名降至" + rankchange + "位([f351b4]" + lianSheng + "连胜)[-]";
						}
						else 
						{
							sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[ff0000]胜利了[-]，排名升至" + rankchange + "位([f351b4]" + lianSheng + "连胜)[-]";
						}
				}
				else
				{
					if (rankchange == 0)
						{
							if (lianSheng > 0)
							{
								sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[47cd6e]失败了[-]，排名不变([f351b4]" + lianSheng + "连胜被终结)[-]";
							}
							else 
							{
								sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[47cd6e]失败了[-]，排名不变";
							}
						}
						else if (rankchange < 0)
						{
							if (lianSheng > 0)
							{
								sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[47cd6e]失败了[-]，排名降至" + rankchange.ToString().Replace("-",string.Empty) + "位([f351b4]" + lianSheng + "连胜被终结)[-]";
							}
							else 
							{
								sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[47cd6e]失败了[-]，排名降至" + rankchange.ToString().Replace("-",string.Empty) + "位";
							}
						}
						else 
						{
							if (lianSheng > 0)
							{
								sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[47cd6e]失败了[-]，排名升至" + rankchange.ToString().Replace("-",string.Empty) + "位([f351b4]" + lianSheng + "连胜被终结)[-]";
							}
							else 
							{
								sInfo = sTime + "你挑战[1d9bff]" + unattacker.name + "[-],你[47cd6e]失败了[-]，排名升至" + rankchange.ToString().Replace("-",string.Empty) + "位";
							}
						}
				}
			}
			else
			{	
				if( win >= 1 )
				{
					if (rankchange == 0)
						{
							sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[ff0000]胜利了[-],排名不变([f351b4]" + lianSheng + "连胜)[-]";;
						}
						else if (rankchange < 0)
						{
							sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[ff0000]胜利了[-],排名降至" + rankchange + "位([f351b4]" + lianSheng + "连胜)[-]";
						}
						else 
						{
							sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[ff0000]胜利了[-],排名升至" + rankchange + "位([f351b4]" + lianSheng + "连胜)[-]";
						}
				}
				else
				{
					if (rankchange == 0)
						{
							if (lianSheng > 0)
							{
								sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[47cd6e]失败了[-],排名不变([f351b4]" + lianSheng + "连胜被终结)[-]";
							}
							else 
							{
								sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[47cd6e]失败了[-],排名不变";
							}
						}
						else if (rankchange < 0)
						{
							if (lianSheng > 0)
							{
								sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[47cd6e]失败了[-],排名降至" + rankchange.ToString().Replace("-",string.Empty) + "位([f351b4]" + lianSheng + "连胜被终结)[-]";
							}
							else 
							{
								sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[47cd6e]失败了[-],排名降至" + rankchange.ToString().Replace("-",string.Empty) + "位";
							}
						}
						else 
						{
							if (lianSheng > 0)
							{
								sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[47cd6e]失败了[-],排名升至" + rankchange.ToString().Replace("_",string.Empty) + "位([f351b4]" + lianSheng + "连胜被终结)[-]";
							}
							else 
							{
								sInfo = sTime + "[1d9bff]" + attacker.name + "[-]挑战你,你[47cd6e]失败了[-],排名升至" + rankchange.ToString().Replace("_",string.Empty) + "位";
							}
						}
				}
			}	
			
			GameObject temp = ObjPool.TransformOne( Table.transform, UI.SLBattleRecord );
			temp.transform.FindChild( "Label" ).GetComponent<UILabel>().text = sInfo;
			
			// Only the first row built gets the highlight and seeds logID, so without a click the
			// replay request uses that row's id.
			if (isFist)
			{
				temp.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 255;
				logID = id;
				isFist = false;
			}
			
			// Each row keeps its own log id so that a click can select it in UI_OnClick.
			temp.AddComponent<ShiLianRecordObj>();
			temp.GetComponent<ShiLianRecordObj>().logID = id;
		}
		
		/// <summary>
		/// Turns a battle time in Unix seconds into a relative label; the divisions are integer, so
		/// Math.Ceiling has nothing to round. Example: 150 seconds gives 150 / 60 = 2 minutes, and
		/// 7,200 gives 2 hours. Under 60 is "just now", under 3,540 counts minutes and under 82,800
		/// counts hours. Under 172,800 is the yesterday label, and anything older is the two-days
		/// label.
		/// </summary>
		string FormatTime( long time)
		{
			long timeSub = GetTimeLikeJS() / 1000 - time;
			
			if (timeSub < 60)
			{
				return "刚刚,";
			}
			else if (timeSub < 60 * 59)
			{
				return Math.Ceiling((double)(timeSub / 60)) + "分钟前,";
			}
			else if (timeSub < 60 * 60 * 23)
			{
				return Math.Ceiling((double)(timeSub / 60 / 60)) + "小时前,";
			}
			else if (timeSub < 60 * 60 * 24 * 2)
			{
				return "咋天,";
			}
			else
			{
				return "2天前,";
			}
		}
		/// <summary>
		/// Current UTC time in milliseconds since the Unix epoch. The constant is that epoch's tick
		/// count, and a tick is 100 ns, so dividing by 10,000 gives milliseconds.
		/// </summary>
		public long GetTimeLikeJS()
		{
			
		    long lTime = 621355968000000000L;
		    // get utc time
		    DateTime dt = DateTime.UtcNow;
		    // calc time without time zone, and format as javascript time
		    long lCurTime = (dt.Ticks - lTime) / 10000;
		    return lCurTime;
		}
          
		public override void UI_OnClick( NGUIEvent evt )
		{
			switch (evt.Targert.name)
			{
				case "btnQuit":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				Close();
				break;
				
				case "BtChaKan":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				// The replay request goes out with whichever logID was last selected. If no row
				// has been clicked it is the first row's id, or 0 when there are no rows.
				sendGetWatchExerciseWarLog();
				Close();
				break;
			}
			
			// Record rows are recognised by a name prefix. A click clears every highlight before
			// lighting the clicked row, and only rows carrying ShiLianRecordObj change logID.
			if (evt.Targert.name.StartsWith("ShiLianBattleRecord"))
			{
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				ShiLianRecordObj obj = evt.Targert.GetComponent<ShiLianRecordObj>();
				
				ResertBar();
				evt.Targert.transform.FindChild("Divide").GetComponent<UISprite>().alpha = 255;
				if (obj != null)
				{
					logID = obj.logID;
				}
			}
		}
		
		/// <summary>
		/// Hides the Divide highlight on every row in the table; each row needs a Divide child.
		/// </summary>
		void ResertBar()
		{
			int iCount = Table.transform.childCount;
			if (iCount > 0)
			{
				for (int i = 0; i < iCount; i++)
				{
					Transform temp = Table.transform.GetChild(i);
					temp.FindChild("Divide").GetComponent<UISprite>().alpha = 0;
				}
			}
		}
	}

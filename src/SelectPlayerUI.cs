/*
 * Lets the account pick which of its players to enter with. InitData takes the account's player
 * report, ShowPlayerItem builds pooled page groups of up to four items each, and GetPlayerInfo
 * fills the items and hands them to a TabHelper. The arrow buttons move a 1-based current page,
 * and BtnChangePage redraws it. Picking a tab, or the 10-second countdown reaching zero, sends
 * SelectActivePlayer with the id shown on that item, and the view closes when player base data
 * arrives. onRegister must run before InitData, because it looks up the arrows and the layer that
 * the later steps use.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Threading;
using protoc;
using protoc.loginclient;
using NbLab.U3D.Event;
using protoc.gameproto;


	public class SelectPlayerUI : BaseView
	{
		/// <summary>
		/// Page count and the page on show; pages are 1-based, so page n shows PlayerPlane[n - 1].
		/// </summary>
		int mTotalPage;
		int mCurPage;
		int mPlayerCount;
		GameObject mParentPlane;
		GameObject mLeftBtn;
		GameObject mRightBtn;
		UILabel mLabTimer;
		TabHelper mTabHelper;
		/// <summary>
		/// Account player report from InitData; its players list is indexed in step with mUserItem.
		/// </summary>
		AccountAllPlayerInfoRpt mAPI;
		int mTabIndex;
		/// <summary>
		/// Numeric id parsed from the chosen item's ID label and sent in SelectActivePlayer.
		/// </summary>
		uint mPlayerIndex;
		/// <summary>
		/// Running count of items taken from the pool, used as the next free index into mUserItem
		/// while the groups are filled.
		/// </summary>
		int mHasUsedID;
		GameObject[] PlayerPlane;
		GameObject[] mUserItem;
		int[] mIntExps;
		/// <summary>
		/// Seconds left before the first item is picked automatically; the countdown stops once
		/// mIsChoose is set.
		/// </summary>
		double mRemainingTime = 10;
		bool mIsChoose;
		
		public override void onRegister()
		{
			mLeftBtn = transform.FindChild( "ButtonGroup" ).FindChild( "btn_Left" ).gameObject;
			mRightBtn = transform.FindChild( "ButtonGroup" ).FindChild( "btn_Right" ).gameObject;
			mParentPlane = gameObject.transform.FindChild("PlayerLayer").gameObject;
			mLabTimer = transform.FindChild( "TimerGroup" ).FindChild( "Timer" ).GetComponent<UILabel>();
			mLeftBtn.SetActive(false);
			
			// Clock ticks drive the auto-select countdown in onTimeChange.
			addEventListener(TimeChangeEvt.Change,onTimeChange);
			
			reciveListener(ProtocType.SelectActivePlayer,onSelectActivePlayer);
			reciveListener(ProtocType.PlayerBaseData,onPlayerBaseData);
			reciveListener(ProtocType.ClientLoginAck, onLoginAck);
		}
		
		void onLoginAck(ReviceEvent evt)
		{
			// Only logs the login reply's code and message; no state changes here.
			protoc.loginclient.ClientLoginAck msg = evt.GetMsg<protoc.loginclient.ClientLoginAck>();
			Debug.LogError( msg.error_code + ":" + msg.error_msg );
		}
		
		void onSelectActivePlayer(ReviceEvent evt)
		{
			
		}
		
		public override void InitData(Dictionary<string, object> objects)
		{
			// The report must be stored under key "d"; a missing key or another type there throws.
			mAPI = (protoc.loginclient.AccountAllPlayerInfoRpt)objects["d"];
			mPlayerCount = mAPI.players.Count;
			ShowPlayerItem(mPlayerCount);
			BtnChangePage();
		}
		
		void onTabChanage( CEvent evt )
		{
		    // Only the item at the new index is turned on; every other item has its effect turned
		    // off.
		    mTabIndex = evt.toEvent<HelpEvent>().TabIndex;
			for( int i = 0; i < mUserItem.Length; i ++ )
			{
				tabChangeState( mUserItem[i], i == mTabIndex );
			}
		}
		
		/// <summary>
		/// Turning an item on counts as the player's choice. It stops the countdown and sends
		/// SelectActivePlayer with the number in the item's ID label, so that label must hold a
		/// number or uint.Parse throws.
		/// </summary>
		void tabChangeState( GameObject obj, bool Enabled )
		{
			if( Enabled )
			{
				obj.GetComponent<BoxCollider>().enabled = true;
				obj.transform.FindChild("Effect").gameObject.SetActive(true);
				mPlayerIndex = uint.Parse(obj.transform.FindChild( "ID" ).GetComponent<UILabel>().text);
				mIsChoose = true;
				protoc.loginclient.SelectActivePlayer sap = new protoc.loginclient.SelectActivePlayer();
				sap.digitid = mPlayerIndex;
				LoginSend(ProtocType.SelectActivePlayer, sap);
			}
			else
			{
				obj.GetComponent<BoxCollider>().enabled = true;
				obj.transform.FindChild("Effect").gameObject.SetActive(false);
			}
		}
		
		void onPlayerBaseData(ReviceEvent evt)
		{
			// Closes the view as soon as a player base data message arrives.
			Close();
		}
		
		public override void UI_OnClick( NGUIEvent evt )
		{
			switch (evt.Targert.name)
			{
				case "btn_Left":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				if (mCurPage > 0)
				{
					mCurPage--;
				}
				
				BtnChangePage();
				break;
				case "btn_Right":
				PlaySoundEff(MusicManagerUI.me.MusicButton);
				if (mCurPage < mTotalPage)
				{
					mCurPage++;
				}
				
				BtnChangePage();
				break;
			}
		}
		
		/// <summary>
		/// Shows only the group for the current page. It hides the left arrow on page 1 and the
		/// right arrow on the last page. Example: with 3 pages, page 2 shows PlayerPlane[1] with
		/// both arrows visible.
		/// </summary>
		void BtnChangePage()
		{
			for (int i = 0; i < mTotalPage; i++)
			{
				if (i == mCurPage - 1) PlayerPlane[i].SetActive(true);
				else PlayerPlane[i].SetActive(false);
			}
			if (mCurPage > 0)
			{
				if (mCurPage == 1) { mLeftBtn.SetActive(false);	}
				else { mLeftBtn.SetActive(true);	}
				if (mCurPage == mTotalPage) { mRightBtn.SetActive(false); }
				else { mRightBtn.SetActive(true); }
			}
			
			// With a single page both arrows end up hidden, whatever the checks above set.
			if (mTotalPage == 1)
			{
				mLeftBtn.SetActive(false);
				mRightBtn.SetActive(false);
			}
		}
		
		void ShowPlayerItem(int playerCount)
		{
			// Hands the layer's current children back to the pool before the new groups are built.
			for( int i=0; i<mParentPlane.transform.childCount; i++ )
			{
				ObjPool.ReturnCollect(UI.SelectPlayerItem, mParentPlane.transform.GetChild(i).transform);
			}
			
			ObjPool.ReturnCollect(UI.SelectPlayerGroup, mParentPlane.transform);
			
			mCurPage = 1;
			// Four items per group, plus one. For example, 3 players give 3/4 + 1 = 1 page and 5
			// give 2 pages. 4 players also give 2 pages, and the second holds no items.
			mTotalPage = playerCount / 4 + 1;
			
			print (mTotalPage);
			PlayerPlane = new GameObject[mTotalPage];
			mUserItem = new GameObject[playerCount];
			
			for (int i = 0; i < mTotalPage; i++)
			{
				PlayerPlane[i] = ObjPool.TransformOne(mParentPlane.transform, UI.SelectPlayerGroup);
				PlayerPlane[i].name = "PlayerTab" + i;
				
				// Each group takes up to four items; once mHasUsedID reaches playerCount, the
				// remaining slots stay empty.
				for (int j = 0; j < 4; ++j)
				{
					if (mHasUsedID < playerCount)
					{
					mUserItem[mHasUsedID] = ObjPool.TransformOne(PlayerPlane[i].transform, UI.SelectPlayerItem);
					mUserItem[mHasUsedID].name = "Item" + mHasUsedID;
					mHasUsedID++;
					}
				}
			}
			
			GetPlayerInfo();
		}
		
		/// <summary>
		/// Writes each player's name, exp and digit id into the item at that player's own index,
		/// then renames the item by its rank in descending exp. Example: exps [5, 9] sort to [9,
		/// 5], so Item1 becomes Item0 and Item0 becomes Item1. Players with equal exp both end up
		/// with the name of the last matching rank.
		/// </summary>
		void GetPlayerInfo()
		{
			mIntExps = new int[mPlayerCount];
			for (int i = 0; i < mPlayerCount; i++)
			{
				mIntExps[i] = (int)mAPI.players[i].exp;
			}
			Sort(mIntExps);
			for (int j = 0; j < mIntExps.Length; j++)
			{
				for (int q = 0; q < mUserItem.Length; q++)
				{
					if (mIntExps[j] == (long)mAPI.players[q].exp)
					{
						mUserItem[q].transform.FindChild( "PlayerName" ).GetComponent<UILabel>().text = mAPI.players[q].name;
						mUserItem[q].transform.FindChild( "ShengWang" ).GetComponent<UILabel>().text = mAPI.players[q].exp.ToString();
						mUserItem[q].transform.FindChild( "ID" ).GetComponent<UILabel>().text = mAPI.players[q].digitid.ToString();
						mUserItem[q].name = "Item" + j;
					}
				}
			}
			// The filled items become the helper's tabs, and SelectIndex -1 starts with no tab
			// chosen.
			mTabHelper = CreateHelper<TabHelper>( gameObject );
			mTabHelper.Enabled = true;
			mTabHelper.addEventListener(HelpEvent.TabChanged,onTabChanage);
			mTabHelper.objects = mUserItem;
			mTabHelper.SelectIndex = -1;
		}
		
		/// <summary>
		/// In-place bubble sort into descending order that stops after a pass with no swaps.
		/// Example: [3, 7, 5] becomes [7, 3, 5] and then [7, 5, 3] in the first pass; the second
		/// pass swaps nothing and ends the loop.
		/// </summary>
		void Sort(int[] list)
		{
			int i, j, x;
			bool finished = false; 
			for (i = 1; (i < list.Length) && !finished; i++) 
			{        
				finished = true;         
				for (j = 0; j < (list.Length - i); j++) 
				{                  
					if (list[j] < list[j + 1]) 
					{
						finished = false;
						x = list[j]; 
						list[j] = list[j + 1];
						list[j + 1] = x;
					} 
				} 
			}
		}
		
		void onTimeChange(CEvent evt)
		{
			TimeChangeEvt data = evt.toEvent<TimeChangeEvt>();
			// Counts down only while nothing is chosen, subtracting each tick's ChangeTime from
			// the remaining seconds.
			if( mRemainingTime > 0 && !mIsChoose )
			{
				mRemainingTime -= data.ChangeTime;
				mLabTimer.text = StrHelper.SecondTohms(mRemainingTime);
			}
			// When the timer text reaches zero, the first item is chosen as if the player had
			// picked it; this needs at least one item in mUserItem.
			if (mLabTimer.text == "00:00:00")
			{
				tabChangeState(mUserItem[0], true);
			}
		}
	}

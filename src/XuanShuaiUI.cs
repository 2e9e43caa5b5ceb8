/*
 * Lets the player pick a leader for a unit group from the five formation slots. onRegister caches
 * the five slot objects and a 5×3 grid of positions. InitData fills the slots with pooled items
 * for each arm, preselects the slot holding the current leader, and places the slots on the grid
 * by the formation's xy table. A tab change records the picked arm's id in mZSID and marks only
 * that slot. Commit writes the id to the group and passes it to the caller's TipOption before
 * closing.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;

public class XuanShuaiUI:BaseView
{
	private TabHelper mTabHelper;
	private pEntitys.xml.ZhenxingConfig zxc;

	/// <summary>
	/// Grid cells indexed [column, row]; column 0–4 and row 0–2, matching the x and y read from
	/// ZhenxingConfig.
	/// </summary>
	private Vector2[,] zxXY=new Vector2[5,3];	
	private GameObject[] posZx=new GameObject[5];

	private int mBianduiKind;
	private int mZhuShuaiIndex;
	private ulong mZSID;

	private TipOption getShuaicallBack;

	private int mZXID;

	private BianDuiObj bdo;

	private string[] bzName=new string[]{"ic_bz_qibing","ic_bz_qiangbing","ic_bz_gongbing"};

	public override void onRegister(){
		zxc=ConfigController.me.LoadConfig<pEntitys.xml.ZhenxingConfig>();

		for(int i=0;i<posZx.Length;i++){
			posZx[i]=gameObject.transform.FindChild("Zhenxing").FindChild("P"+(i+1)).gameObject;
		}

		for(int j=0;j<5;j++){
			for(int i=0;i<3;i++){
				// Columns are 98 apart from -195 (column 2 → 1, column 4 → 197); rows go 110, 0,
				// -110.
				zxXY[j,i].x=-195+98*j;
				zxXY[j,i].y=110+-110*i;
			}
		}
	}

	public override void InitData(Dictionary<string,object> objects){
		mTabHelper=CreateHelper<TabHelper>(gameObject);
		mTabHelper.Enabled=true;
		mTabHelper.addEventListener(HelpEvent.TabChanged,onTabChanaged);
		mTabHelper.objects=posZx;

		// Callers must supply "getzhushuai", "zhenxing", "bianduiKind" and "curbiandui"; a missing
		// key or a wrong type throws.
		getShuaicallBack=(TipOption)objects["getzhushuai"];
		mZXID=(int)objects["zhenxing"];
		mBianduiKind=(int)objects["bianduiKind"];
		bdo=(BianDuiObj)objects["curbiandui"];
		// Resetting mZSID means commit does nothing until a tab change picks a slot holding an
		// item.
		mZSID=0;
		initZhenXing();

		// A slot holds an item when it has more than one child, the item being child 1. If several
		// items carry a non-zero PzxShuaiID, the last slot wins.
		for(int i=0;i<posZx.Length;i++){
			if(posZx[i].transform.childCount>1&&posZx[i].transform.GetChild(1).GetComponent<Tips>().PzxShuaiID!=0){
				mTabHelper.SelectIndex=i;
			}
		}

		// The formation's x and y must be within 0–4 and 0–2, or the zxXY lookup throws.
		for(int i=0;i<5;i++){
			int x=zxc.zhenxingDict[mZXID].xy[i].x;
			int y=zxc.zhenxingDict[mZXID].xy[i].y;
			posZx[i].transform.localPosition=zxXY[x,y];
		}
	}
		
	private void onTabChanaged(CEvent evt){
		mZhuShuaiIndex=evt.toEvent<HelpEvent>().TabIndex;

		for(int i=0;i<posZx.Length;i++){
			if(i==mZhuShuaiIndex){
				// Picking an empty slot returns at once, so the slots after it keep their previous
				// marker state, while mZhuShuaiIndex already points at the empty slot.
				if(posZx[i].transform.childCount>1){
					mZSID=posZx[i].transform.GetChild(1).GetComponent<Tips>().wujiangId;
					tabChangeState(posZx[i],true);

					for(int a=0;a<5;a++){
						int x=zxc.zhenxingDict[mZXID].xy[a].x;
						int y=zxc.zhenxingDict[mZXID].xy[a].y;
						posZx[a].transform.localPosition=zxXY[x,y];
					}

				}else{
					return;
				}
			}else{
				if(posZx[i].transform.childCount>1){
					tabChangeState(posZx[i],false);
				}
			}
		}
	}

	/// <summary>
	/// Turning a slot on disables its collider so it cannot be picked again, and shows its
	/// "Tongshuai" marker. Turning off only happens while the picked slot holds an item.
	/// </summary>
	private void tabChangeState(GameObject obj,bool Enabled){
		if(Enabled){
			obj.GetComponent<BoxCollider>().enabled=false;
			obj.transform.GetChild(1).transform.FindChild("Tongshuai").gameObject.SetActive(true);
		}else{
			if(posZx[mZhuShuaiIndex].transform.childCount>1){
				obj.GetComponent<BoxCollider>().enabled=true;
				obj.transform.GetChild(1).transform.FindChild("Tongshuai").gameObject.SetActive(false);
			}
		}
	}

	public override void UI_OnClick (NGUIEvent evt)
	{
		switch(evt.Targert.name){
		case"btnCommit":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			// Nothing happens until a slot with an item was picked. The id goes to bdo before the
			// callback runs.
			if(mZSID!=0){
				AppContext.me.PopObj();
				bdo.shuaiID=mZSID;

				print("回调前获取到武将ID:"+mZSID);
				getShuaicallBack.AddParam(mZSID);
				getShuaicallBack.Run();
				Close();
			}
			break;
		case"btnQuit":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			AppContext.me.PopObj();
			Close();
			break;
		}
	}

	private void initZhenXing(){
		// Items already in the slots go back to the pool first, so repeated calls do not stack
		// duplicates.
		for(int i=0;i<posZx.Length;i++){
			if(posZx[i].transform.childCount>1){
				ObjPool.ReturnObj(UI.BJWJItem,posZx[i].transform.GetChild(1).gameObject);
			}
		}

		for(int j=0;j<bdo.Arms.Count;j++){
			ArmObject ao=bdo.Arms[j];
			// ArmsIndex maps an arm id to its slot index, which must be 0–4 to fit posZx.
			int posindex=(int)bdo.ArmsIndex[ao.id];
			GameObject go=ObjPool.TransformOne(posZx[posindex].transform,UI.BJWJItem);
			go.name="WujiangItem"+ao.id;
			go.AddComponent<Tips>();
			go.GetComponent<Tips>().wujiangId=ao.id;
			go.GetComponent<Tips>().PzxIndexID=bdo.ArmsIndex[ao.Record.qwid];
			// Both the item's and a child's colliders are turned off so clicks reach the slot,
			// which the TabHelper uses.
			go.GetComponent<BoxCollider>().enabled=false;

			go.GetComponentInChildren<BoxCollider>().enabled=false;
			go.transform.localPosition=new Vector3(0,0,-5);
			Vector3 scale=new Vector3(0.8f,0.8f,1);
			go.transform.localScale=scale;

			go.transform.FindChild("Name").GetComponent<UILabel>().text=ao.Card.name;
			go.transform.FindChild("Background").GetComponent<UISprite>().spriteName="b"+ao.Card.PinZhiID;
			go.transform.FindChild("Zhiye").GetComponent<UILabel>().text=ao.Card.zhiYe;
			// bingZhong 1–3 maps to bzName 0–2, so 2 gives "ic_bz_qiangbing". Any other value
			// throws.
			go.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName=bzName[ao.Card.bingZhong-1];
			
			// Only the group's current leader gets a non-zero PzxShuaiID, which is what InitData
			// uses to preselect a tab.
			if(bdo.shuaiID==bdo.Arms[j].id){
				go.transform.FindChild("Tongshuai").gameObject.SetActive(true);
				go.GetComponent<Tips>().PzxShuaiID=bdo.shuaiID;
			}else{
				go.transform.FindChild("Tongshuai").gameObject.SetActive(false);
			}
			
			
			Transform wait=go.transform.FindChild("WaitPic");
			WaitLoadHelper _loader=wait.GetComponent<WaitLoadHelper>();
			_loader.url=IDSE.me.GetIDString(ao.Card.id) + ".jpg";
			_loader.Load();
		}
	}
}

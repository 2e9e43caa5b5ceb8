/*
 * Builds and shows a reward popup: either a single card via ShowJingDai or a list of reward
 * entries via Show, each entry a pooled UI.JianLiBox instance placed under the "Use/Panel/Table"
 * grid. After filling the grid, both show paths resize the background sprite, move the confirm
 * button and table to fit the row count, then play the view's animation and set waitAni. Update
 * watches that flag and dispatches TipEvent.JiangLiBegin once the animation stops. Clicking
 * BtnSure calls Hide, which empties the table back into the pool or destroys children, then
 * dispatches TipEvent.EndJiangLiUI. JiangliItem separately turns a (type, id, count) triple into
 * display text.
 */
using System.Collections.Generic;
using UnityEngine;
using protoc;
public class JiangLiUI:BaseView
{
	/// <summary>
	/// Last list passed to Show; only its first 16 entries are rendered.
	/// </summary>
	List<protoc.gameproto.TeXiaoItem>nList;
	/// <summary>
	/// Item record from the most recent e_item entry Show found in the item config.
	/// </summary>
	protoc.tableconfig.NormalItemRecord dj;
	/// <summary>
	/// Card record from the most recent card shown by ShowJingDai or by an e_arm_card entry in
	/// Show.
	/// </summary>
	CardRecordObject wj;
	public UI_CenterChildren tipCenterChildren;
	public UIGrid tipGrid;
	Transform table;
	Transform Effects;
	ParticleSystem effect;
	UISprite spBG ;
	/// <summary>
	/// Base background height; each row of four entries adds 130 to it.
	/// </summary>
	int bgvalue=60;
	GameObject BtnSure;
	/// <summary>
	/// Base Y position of the confirm button, lowered by half the rows' height.
	/// </summary>
	int btnvalue=-30;
	/// <summary>
	/// Caches the child transforms and components that the show paths and Hide use, so the named
	/// children must exist under this view.
	/// </summary>
	public override void onRegister ()
	{
		base.onRegister ();
		table=transform.FindChild("Use").FindChild("Panel").FindChild("Table");
		tipGrid=table.GetComponent<UIGrid>();
		tipCenterChildren=table.GetComponent<UI_CenterChildren>();
		Effects=transform.FindChild("Effects").transform;
		spBG=transform.FindChild("NoUse").FindChild("spBG").GetComponent<UISprite>();
		BtnSure=transform.FindChild("BtnSure").gameObject;
		tipCenterChildren.Recenter();
	}
	/// <summary>
	/// Shows one card reward with a fixed one-row layout: background height 60+130=190, button at y
	/// -30-65=-95, table at y 80. The card id must be a key in MyCardConfig.me.Cards.
	/// </summary>
	public void ShowJingDai(int _itemid)
	{
		PlaySoundEff(MusicManagerUI.me.MusicGetReward);
		wj=MyCardConfig.me.Cards[(uint)_itemid];
		GameObject temp_go;
		// The pooled box is reused for every entry kind, so each path must set all three of
		// ziyuanBg, WaitPic and ziyuanIcon, or a recycled box could keep a previous entry's
		// visibility.
		temp_go=ObjPool.TransformOne(table.transform,UI.JianLiBox);
		temp_go.transform.FindChild("Label").GetComponent<UILabel>().text=wj.name+"x1";
		temp_go.transform.FindChild("ziyuanBg").gameObject.SetActive(false);
		temp_go.transform.FindChild("WaitPic").gameObject.SetActive(true);
		temp_go.transform.FindChild("ziyuanIcon").gameObject.SetActive(false);
		// Card heads load asynchronously through WaitLoadHelper from mobile/arm/head/, with the
		// file name taken from IDSE's string for the card id.
		WaitLoadHelper wait_loader=temp_go.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
		wait_loader.Respath="mobile/arm/head/";
		wait_loader.url =IDSE.me.GetIDString(wj.id)+".jpg";
		wait_loader.Scale=new Vector3(50,50,0);
		wait_loader.Load();
		// Reposition runs after the children are added so the grid lays out the new entries before
		// the background and button are sized.
		tipGrid.Reposition();
		spBG.transform.localScale=Vector3.one;
		spBG.transform.GetComponent<UISprite>().width=600;
		spBG.transform.GetComponent<UISprite>().height=bgvalue+130;
		BtnSure.transform.localPosition=new Vector3(0,btnvalue-65,0);
		table.transform.localPosition =new Vector3(0,80,0);
		this.gameObject.SetActive(true);
		this.animation.Play();
		tipCenterChildren.Recenter();
		// Picked up by Update, which fires JiangLiBegin once the animation just started has
		// stopped playing.
		waitAni=true;
	}
	/// <summary>
	/// Renders up to 16 reward entries, four per row. Resource types get a text label plus an icon
	/// sprite; e_item and e_arm_card load a picture asynchronously instead. An entry whose type
	/// matches no branch adds no box but still counts toward the row total.
	/// </summary>
	public void Show(List<protoc.gameproto.TeXiaoItem>list)
	{
		PlaySoundEff(MusicManagerUI.me.MusicGetReward);
		nList=list;
		int _maxAmount=nList.Count;
		
		if(_maxAmount>16)
		{
			_maxAmount=16;
		}
		// Row count is the ceiling of entries/4: 6 entries give 6/4=1 plus 1 for the remainder, so
		// 2 rows and _newvalue 260.
		int _rows=_maxAmount/4;
		if(_maxAmount%4!=0)
			_rows+=1;
		int _newvalue=_rows*130;
		for(int i =0; i<_maxAmount;i++)
		{
			protoc.gameproto.TeXiaoItem _gameproto=nList[i];
			//文字信息
			string _str=string.Empty;
			// Each resource branch differs only in its label prefix and icon sprite name; all of
			// them show ziyuanBg and ziyuanIcon and hide WaitPic.
			if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_exp)
			{
				_str="声望x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="shengwang";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_food)
			{
				_str="兵粮x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="liangcao";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_bingli)
			{
				_str="兵力值x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="bingli";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_gold)
			{
				_str="金币x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="jinbi";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_np)
			{
				_str="将魂x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="jianghun";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_yuanbao)
			{
				_str="礼卷x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="lijuan";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_min_xin)
			{
				_str="民心x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="minxin";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_award_score)
			{
				_str="战场积分x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="jifen";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_award_zhangong)
			{
				_str="战功x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="zhangong";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_award_jingpo)
			{
				_str="精魄x"+_gameproto.number.ToString();
				GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_0.transform.FindChild("Label").GetComponent<UILabel>().text=_str;
				go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(true);
				go_0.transform.FindChild("WaitPic").gameObject.SetActive(false);
				go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(true);
				go_0.transform.FindChild("ziyuanIcon").GetComponent<UISprite>().spriteName="50008";
			}
			else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_item)
			{
				// An item id missing from the item config logs a warning and adds no box, leaving
				// a gap in the grid that the row count still includes.
				if(ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords.ContainsKey((uint)_gameproto.id))
				{
					dj=ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords[(uint)_gameproto.id];
					GameObject go_0=ObjPool.TransformOne(table.transform,UI.JianLiBox);
					go_0.transform.FindChild("ziyuanBg").gameObject.SetActive(false);
					go_0.transform.FindChild("WaitPic").gameObject.SetActive(true);
					go_0.transform.FindChild("ziyuanIcon").gameObject.SetActive(false);
					go_0.transform.FindChild("Label").GetComponent<UILabel>().text=dj.name+"x"+_gameproto.number;
					WaitLoadHelper wait_loader=go_0.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
					wait_loader.Respath="mobile/item/";
					wait_loader.url =dj.id+".jpg";
					wait_loader.Scale=new Vector3(50,50,0);
					wait_loader.Load();
				}
				else
				{
					Warn("缺失道具"+_gameproto.id);
				}
				
			}else if(_gameproto.itemtype==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_arm_card){
				// Card ids are not checked before indexing Cards, unlike items. The label wraps
				// the name in the colour tag from jieXiCardColor and closes it with "[-]" before
				// the count.
				wj=MyCardConfig.me.Cards[(uint)_gameproto.id];
				GameObject go_1=ObjPool.TransformOne(table.transform,UI.JianLiBox);
				go_1.transform.FindChild("Label").GetComponent<UILabel>().text=jieXiCardColor(wj.pinZhi)+wj.name+"[-]x"+_gameproto.number;
				go_1.transform.FindChild("ziyuanBg").gameObject.SetActive(false);
				go_1.transform.FindChild("WaitPic").gameObject.SetActive(true);
				go_1.transform.FindChild("ziyuanIcon").gameObject.SetActive(false);
				WaitLoadHelper wait_loader=go_1.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
				wait_loader.Respath="mobile/arm/head/";
				wait_loader.url =IDSE.me.GetIDString(wj.id)+".jpg";
				wait_loader.Scale=new Vector3(50,50,0);
				wait_loader.Load();
			}
			
		}
		tipGrid.Reposition();
		spBG.transform.localScale=Vector3.one;
		spBG.transform.GetComponent<UISprite>().width=600;
		// With 2 rows (_newvalue 260): background height 60+260=320, button y -30-130=-160, table
		// y 25+(130-10)=145. More rows push the button down and the table up symmetrically.
		spBG.transform.GetComponent<UISprite>().height=bgvalue+_newvalue;
		BtnSure.transform.localPosition=new Vector3(0,btnvalue-_newvalue*0.5f,0);
		table.transform.localPosition =new Vector3(0,25+((_newvalue*0.5f-10)),0);
		this.gameObject.SetActive(true);
		this.animation.Play();
		tipCenterChildren.Recenter();
		waitAni=true;
	}
	/// <summary>
	/// Maps a card quality string to an NGUI colour tag for the label; any unmatched value,
	/// including null, falls back to the same tag as the first case.
	/// </summary>
	string jieXiCardColor(string _pinZhi)
	{
		switch(_pinZhi)
		{
			case "普":
				return  "[FFFFFF]";
			case "珍":
				return  "[63FF38]";
			case "稀":
				return  "[2ddddd]";
			case "极":
				return  "[FF2FFF]";
			case "无双":
				return  "[fbcc6e]";
			default :
				return "[FFFFFF]";
		}
		
	}
	/// <summary>
	/// True only between a show call starting the animation and Update seeing it finish; Hide
	/// clears it so a hidden popup never fires JiangLiBegin.
	/// </summary>
	bool waitAni=false;
	public override void Update ()
	{
		base.Update ();
		if(waitAni&&!this.animation.isPlaying)
		{
			waitAni=false;
			vEvent(new TipEvent(TipEvent.JiangLiBegin));
		}
	}
	public override void UI_OnClick (NGUIEvent evt)
	{
		base.UI_OnClick (evt);
		switch(evt.Targert.name)
		{
		case "BtnSure":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			this.Hide();
			vEvent(new TipEvent(TipEvent.EndJiangLiUI));
			break;
		}
	}
	internal void Hide(){
		// This loop only ends if each pass detaches child 0 from the table. Unity's Destroy is
		// deferred to the end of the frame, so the destroy branch detaches the child first to
		// lower childCount within this loop.
		while(table.transform.childCount>0){
			// Pooled boxes carry a UIRecord naming their pool key and go back to ObjPool; any
			// other child is destroyed.
			UIRecord _uir=table.transform.GetChild(0).GetComponent<UIRecord>();
			if(_uir!=null){
				ObjPool.ReturnObj(_uir.ui,_uir.gameObject);
			}else{
				Transform _child=table.transform.GetChild(0);
				_child.parent=null;
				GameObject.DestroyObject(_child.gameObject);
			}
		}
		// Stopping the animation and clearing the flag together keeps Update from dispatching
		// JiangLiBegin after the popup closes.
		waitAni=false;
		this.animation.Stop();
		if(effect!=null)
		{
			effect.Stop();
			GameObject.DestroyObject(effect.gameObject);
		}
		Effects.gameObject.SetActive(false);
		this.gameObject.SetActive(false);
	}
}
/// <summary>
/// Plain holder that resolves a reward triple into its card or item record and a display string.
/// The type is compared through GetHashCode of each ITEM_TYPE member. Card and item ids must exist
/// in their tables, or indexing those tables fails in the constructor.
/// </summary>
public class JiangliItem{
	public int type;
	public int id;
	public int count;
	public protoc.tableconfig.NormalItemRecord item;
	public CardRecordObject card;
	public string _str;
	public string desc;
	public JiangliItem(int type,int id,int count){
		this.count=count;
		this.id=id;
		this.type=type;
		
		if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_arm_card.GetHashCode())
		{
			card = MyCardConfig.me.Cards[(uint)id];
			desc=card.desc;
		}else if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_item.GetHashCode())
		{
			item = ConfigController.me.LoadConfig<pEntitys.Config.ItemConfig>().NormalItemRecords[(uint)id];
			desc=item.desc;
		}
		// The zhangong check is a separate if, so the else-if chain below it still runs but cannot
		// overwrite _str for that type. Types matched by none of these branches leave _str null.
		if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_award_zhangong.GetHashCode())
		{
			_str=" 战功x"+count;
		}
		if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_exp.GetHashCode())
		{
			_str=" 声望x"+count;	
		}else if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_np.GetHashCode())
		{
			_str=" 将魂x"+count;	
		}else if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_food.GetHashCode())
		{
			_str=" 兵粮x"+count;	
		}else if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_min_xin.GetHashCode())
		{
			_str=" 民心x"+count;	
		}else if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_gold.GetHashCode())
		{
			_str=" 金币x"+count;	
		}else if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_yuanbao.GetHashCode())
		{
			_str=" 元宝x"+count;	
		}else if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_bingli.GetHashCode())
		{
			_str=" 兵力x"+count;	
		}
		else if(type == protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_award_jingpo.GetHashCode())
		{
			_str="精魄x"+count;	
		}
	}
	
	/// <summary>
	/// Item and card entries build their text from the resolved record; every other type returns
	/// _str, which is null for types the constructor did not label.
	/// </summary>
	public string toString(){
		if(type==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_item.GetHashCode()){
			return item.name+"x"+count;
		}else if(type==protoc.gameproto.TeXiaoItem.ITEM_TYPE.e_arm_card.GetHashCode()){
			return card.name+"(卡)x"+count;
		}else{
			return _str;
		}
	}
}

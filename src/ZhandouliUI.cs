/*
 * Shows the summed stats of one unit group and the text of one formation. onRegister caches five
 * stat labels and two description labels. InitData sums each arm's wu, fang, minjie, zhi and ren,
 * and appends the sums to the labels. It then builds NGUI colour-tagged text from the formation's
 * name and its desc, desc1 and desc2.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZhandouliUI:BaseView{
	private GameObject[] tab;
	private GameObject[] desc;

	public override void onRegister ()
	{
		base.onRegister ();
		tab=new GameObject[5];
		// The label order here must match the order of the sums appended in InitData.
		tab[0]=transform.FindChild("Data").FindChild("LabWu").gameObject;
		tab[1]=transform.FindChild("Data").FindChild("LabFang").gameObject;
		tab[2]=transform.FindChild("Data").FindChild("LabMin").gameObject;
		tab[3]=transform.FindChild("Data").FindChild("LabZhi").gameObject;
		tab[4]=transform.FindChild("Data").FindChild("LabRen").gameObject;

		desc=new GameObject[2];
		desc[0]=transform.FindChild("Info").FindChild("ZhenxingTitle").gameObject;
		desc[1]=transform.FindChild("Info").FindChild("ZhenxingContext").gameObject;

		Debug.Log(ConfigController.me.LoadConfig<pEntitys.xml.VipConfig>().vipDict[(int)PlayerSE.me.vipLevel].shilian);
	}


	public override void InitData (Dictionary<string, object> objects)
	{
		uint wuli=0;
		uint fangyu=0;
		uint minjie=0;
		uint zhixue=0;
		uint caozhong=0;
		// "kind" must be an int array with the group kind at 0 and the formation id at 1.
		int[] kind=(int[])objects["kind"];
		int bianduiKind=kind[0];
		int zhenxingKind=kind[1];
		BianDuiObj bdo=ArmSE.me.GetBiandui((uint)bianduiKind);
		for(int i=0;i<bdo.Arms.Count;i++){
			wuli+=bdo.Arms[i].Record.wu;
			fangyu+=bdo.Arms[i].Record.fang;
			minjie+=bdo.Arms[i].Record.minjie;
			zhixue+=bdo.Arms[i].Record.zhi;
			caozhong+=bdo.Arms[i].Record.ren;
		}

		// The sums are appended to the label's existing text, so a prefab text of "X:" and a sum
		// of 120 shows "X:120". Running InitData again would append again.
		tab[0].GetComponent<UILabel>().text+=wuli;
		tab[1].GetComponent<UILabel>().text+=fangyu;
		tab[2].GetComponent<UILabel>().text+=minjie;
		tab[3].GetComponent<UILabel>().text+=zhixue;
		tab[4].GetComponent<UILabel>().text+=caozhong;

		pEntitys.xml.ZhenxingConfig.zhenxingItem zhenxingItem=ConfigController.me.LoadConfig<pEntitys.xml.ZhenxingConfig>().zhenxingDict[zhenxingKind];

		string title="[534806]"+zhenxingItem.name+"[-]";
		
		string conZhui=null;
		string conChang=null;
		
		// In desc1 every "br" becomes a comma, so "a br b" reads "a , b".
		if(zhenxingItem.desc1.Contains("br")){
			conZhui="[00EC00]"+zhenxingItem.desc1.Replace("br",",")+"[-]";
		}else{
			conZhui="[00EC00]"+zhenxingItem.desc1+"[-]";
		}
		
		// When desc2 contains "br", it is joined straight after desc1 with spaces. Otherwise it
		// goes on a new line under a red "惩罚:" heading.
		if(zhenxingItem.desc2.Contains("br")){
			conChang="[00EC00]"+zhenxingItem.desc2.Replace("br"," ") + "[-]";
		}else{
			conChang="\n惩罚:[FF0000]" + zhenxingItem.desc2 + "[-]"; 
		}
		
		
		// Each "[RRGGBB]…[-]" pair is an NGUI colour span: desc is shown in cyan, followed by
		// desc1 and desc2 as built above.
		string context="[00EEEE]"+zhenxingItem.desc+"[-]\n追加:"+conZhui+conChang;


		desc[0].GetComponent<UILabel>().text=title;
		desc[1].GetComponent<UILabel>().text=context;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}
	
	public override void UI_OnClick (NGUIEvent evt)
	{
		switch(evt.Targert.name){
		case "Quit":
			PlaySoundEff(MusicManagerUI.me.MusicButton);
			Close();
			break;
		}
	}
	
	
}

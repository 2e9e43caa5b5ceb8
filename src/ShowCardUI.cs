/*
 * Plays a short reveal of a card's front face when ShowCardEvent.RongHun arrives, and dispatches
 * ShowCardEvent.RongHunEnd once the player taps the card. onRongHun fills in the stats, enables
 * the mask collider, then fades and scales the card in. The card collider is enabled only when the
 * scale animation ends. A tap shakes the card, and RongHunEnd then disables both colliders, hides
 * the card and dispatches the end event.
 */
using NbLab.U3D.Event;
using UnityEngine;

public class ShowCardUI : BaseView
{
	private GameObject cardzm;
	private GameObject cardfm;
	private GameObject mask;
	
	/// <summary>
	/// Indexed by bingZhong minus one, for bingZhong 1 to 3.
	/// </summary>
	private string[] bzName = { "ic_bz_qibing", "ic_bz_qiangbing", "ic_bz_gongbing" };

	public override void onRegister ()
	{
		cardzm = transform.FindChild("CardZM").gameObject;
		cardfm = transform.FindChild("CardFM").gameObject;
		mask = transform.FindChild("Mask").gameObject;
		addEventListener(ShowCardEvent.RongHun, onRongHun);
	}
	
	private void onRongHun(CEvent evt)
	{
		var dataItem = evt.toEvent<ShowCardEvent>().Card;
		transform.FindChild("CardZM").FindChild("Name_xm").GetComponent<UILabel>().text = dataItem.name.ToString();
		transform.FindChild("CardZM").FindChild("Bingzhong").GetComponent<UISprite>().spriteName = bzName[(int)dataItem.bingZhong-1];
		transform.FindChild("CardZM").FindChild("Cost").FindChild("Label").GetComponent<UILabel>().text = dataItem.fcost.ToString();
		transform.FindChild("CardZM").FindChild("Bingli").FindChild("Label").GetComponent<UILabel>().text = dataItem.bingLiZhi.ToString();
		transform.FindChild("CardZM").FindChild("Zhenying").FindChild("Label").GetComponent<UILabel>().text = dataItem.zhenYing.ToString();
		transform.FindChild("CardZM").FindChild("Fang").FindChild("Label").GetComponent<UILabel>().text = dataItem.fang.ToString();
		transform.FindChild("CardZM").FindChild("Min").FindChild("Label").GetComponent<UILabel>().text = dataItem.min.ToString();
		transform.FindChild("CardZM").FindChild("Ren").FindChild("Label").GetComponent<UILabel>().text = dataItem.ren.ToString();
		transform.FindChild("CardZM").FindChild("Wu").FindChild("Label").GetComponent<UILabel>().text = dataItem.wu.ToString();
		transform.FindChild("CardZM").FindChild("Zhi").FindChild("Label").GetComponent<UILabel>().text = dataItem.zhi.ToString();
		// The mask collider is switched on before the card appears, so the mask takes clicks
		// during the reveal.
		mask.collider.enabled = true;
		NGUITools.SetActive(cardzm, true);
		// iTween calls RongHunUpdate and RongHunAnimEnd by name on this object, so they must keep
		// those names. Both tweens last 0.8 seconds, and alpha goes from 0 to 1.
		iTween.ValueTo(cardzm,iTween.Hash("from", 0.0f, "to", 1.0f, "time", 0.8f,"onupdate", "RongHunUpdate","onupdatetarget", this.gameObject));
		iTween.ScaleFrom(cardzm,iTween.Hash("scale",new Vector3(0.01f,0.01f,1),"time",0.8f,"oncomplete", "RongHunAnimEnd","oncompletetarget", this.gameObject));
	}
	
	private void RongHunUpdate(float newValue)
	{
		cardzm.GetComponent<UIPanel>().alpha = newValue;
	}
	
	private void RongHunAnimEnd()
	{
		// The card becomes clickable only after the scale-in finishes.
		cardzm.collider.enabled = true;
	}
	
	public override void UI_OnClick(NGUIEvent evt)
	{
		switch(evt.Targert.name)
		{
		case "CardZM":
			// RongHunEnd runs through its callback name after a 0.2 second shake.
			iTween.ShakePosition(cardzm, iTween.Hash("amount", new Vector3(0.05f,0.05f,0), "time", 0.2, "oncomplete", "RongHunEnd", "oncompletetarget", this.gameObject));
			break;
		}
	}
	
	private void RongHunEnd()
	{
		mask.collider.enabled = false;
		cardzm.collider.enabled = false;
		NGUITools.SetActive(cardzm, false);
		dEvent(new ShowCardEvent(ShowCardEvent.RongHunEnd));
	}
}

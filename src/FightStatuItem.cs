/*
 * One row of the battle status panel: named labels for a unit's stats, held item and HP, plus an
 * HP slider, with Visable toggling the whole row's active state.
 */
using UnityEngine;

public class FightStatuItem : MonoBehaviour {

    public UILabel labName;
    public UILabel labWu;
    public UILabel labFang;
    public UILabel labMin;
    public UILabel labZhi;
    public UILabel labRen;
    public UILabel labItem;
    public UILabel labBingLi;

    public UISlider Slider;

    public bool Visable
    {
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }


    /// <summary>
    /// Must run before any field is used; it fills every label and the slider from children looked
    /// up by name, replacing any values set in the inspector.
    /// </summary>
    public void Bind()
    {
         labName = transform.FindChild("labName").GetComponent<UILabel>();
         labWu = transform.FindChild("labWu").GetComponent<UILabel>();
         labFang = transform.FindChild("labFang").GetComponent<UILabel>();
         labMin = transform.FindChild("labMin").GetComponent<UILabel>();
         labZhi = transform.FindChild("labZhi").GetComponent<UILabel>();
         labRen = transform.FindChild("labRen").GetComponent<UILabel>();
         labItem = transform.FindChild("labItem").GetComponent<UILabel>();
         labBingLi = transform.FindChild("labBingLi").GetComponent<UILabel>();
         Slider = transform.FindChild("Slider").GetComponent<UISlider>();
    }
}

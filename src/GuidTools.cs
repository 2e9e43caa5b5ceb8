/*
 * Provides a view whose four buttons raise or lower an X and a Y value by one and show both values
 * in labels. It also provides serializable types that store named X/Y pairs in a dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;


public class GuidTools : BaseView
{
    public UIButton btnxa;
    public UIButton btnya;
    public UIButton btnxd;
    public UIButton btnyd;

    public UILabel labx;
    public UILabel laby;
    public UILabel labStep;

	public UIButton btnGuidSave;
    public GameObject gameObject;
    public float XValue=0;
    public float YValue=0;
    static Dictionary<string, int> ei;

    /// <summary>
    /// Finds each control by its child name under this transform; labx and laby must be found here
    /// before UI_OnClick writes to them.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();

		btnGuidSave = transform.FindChild("btnGuidSave").GetComponent<UIButton>();

        btnxa = transform.FindChild("btnxa").GetComponent<UIButton>();
        btnya = transform.FindChild("btnya").GetComponent<UIButton>();
        btnxd = transform.FindChild("btnxd").GetComponent<UIButton>();
        btnyd = transform.FindChild("btnyd").GetComponent<UIButton>();

        labx = transform.FindChild("labx").GetComponent<UILabel>();
        laby = transform.FindChild("laby").GetComponent<UILabel>();
        labStep = transform.FindChild("labStep").GetComponent<UILabel>();
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        // Matches on the clicked object's name. Any other name leaves both values unchanged, but
        // the labels below are still refreshed.
        switch (evt.Targert.name)
        {
            case "btnxa":
                XValue++;
                break;
            case "btnxd":
                XValue--;
                break;
            case "btnya":
                YValue++;
                break;
            case "btnyd":
                YValue--;
                break;

        }
        // Both labels are rewritten on every click, so they always show the current values, e.g.
        // "3" after three clicks on btnxa.
        labx.text = XValue.ToString();
        laby.text = YValue.ToString();
    }
}

[Serializable]
public class FixItem
{
    public float X;
    public float Y;

    public FixItem()
	{
	}
    public FixItem(float _x ,float _y)
    {
        X = _x;
        Y = _y;
    }
}

[Serializable]
public class FixRecord
{
    public FixRecord()
    {
    }
    /// <summary>
    /// Each entry maps a string key to one X/Y pair. The dictionary is created with the record, so
    /// a new record can be filled at once.
    /// </summary>
    public SerializableDictionary<string, FixItem> FixArray = new SerializableDictionary<string, FixItem>();
}

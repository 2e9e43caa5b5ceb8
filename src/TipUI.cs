/*
 * Shows a dialog of up to three option rows taken from a TipEvent, either as a plain yes/no prompt
 * or as a list of selectable rows confirmed by a second yes button. onRegister caches the child
 * buttons and rows once and hooks a TabHelper that highlights the chosen row, and InitData refills
 * everything each time the dialog opens. A click runs the matching option's callback, resets state
 * through Clear, then dispatches a close event carrying this gameObject, which TopUI keeps for
 * reuse by a later dialog. InitData raises the depth by 2000 and each close lowers it by 2000, so
 * the two calls must stay paired.
 */
using System.Collections.Generic;
using UnityEngine;
using Event = NbLab.U3D.Event.CEvent;

/// <summary>
/// 大对话
/// </summary>
public class TipUI : BaseView {

    /// <summary>
    /// Holds Opt0, Opt1 and Opt2 in order; option i is drawn on items[i], so options past the third
    /// are skipped.
    /// </summary>
    List<GameObject> items;
    TabHelper tabHelper;
    UILabel Title;
    GameObject OptItem0;
    GameObject OptItem1;
    GameObject OptItem2;
    GameObject btnYes0;
    GameObject btnYes1;
    GameObject btnNo;
    /// <summary>
    /// True for a plain yes/no prompt; any Select option turns it false, and the yes button then
    /// runs the selected option instead of YesOption.
    /// </summary>
    public bool YesModel = true;
    List<TipOption> options;
    TipOption YesOption;
    TipOption NoOption;
    /// <summary>
    /// activeItems and SelectOptions are filled together, so one index names both a row and its
    /// option.
    /// </summary>
    List<GameObject> activeItems;
    List<TipOption> SelectOptions;
    /// <summary>
    /// Stays -1 until the TabHelper reports a change.
    /// </summary>
    int TabIndex = -1;

    public override void UI_OnClick(NGUIEvent evt) {
        // Matches both btnYes0 and btnYes1.
        if(evt.Targert.name.StartsWith("btnYes")) {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            if(YesModel) {
                if(YesOption != null && YesOption.Callback != null) {
                    YesOption.Callback(YesOption.Params);
                }
            } else {
                // Runs the option at the current tab index, which also indexes the highlighted row
                // in activeItems.
                SelectOptions[TabIndex].Callback(SelectOptions[TabIndex].Params);
            }

            // Clearing before the close event leaves no stale callbacks or lists when this object
            // is reused.
            Clear();
            dEvent(TipEvent.CloseTipEvt(this.gameObject));

            NGUITools.AdjustDepth(gameObject, -2000);
        } else if(evt.Targert.name == "btnNo" || evt.Targert.name == "Quit") {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            if(NoOption != null && NoOption.Callback != null) {
                NoOption.Callback(NoOption.Params);
            }
            Clear();

            dEvent(TipEvent.CloseTipEvt(this.gameObject));
            NGUITools.AdjustDepth(gameObject, -2000);
        }
    }

    public override void onRegister() {
        items = new List<GameObject>();
        activeItems = new List<GameObject>();
        btnYes0 = this.transform.FindChild("btnYes0").gameObject;
        btnYes1 = this.transform.FindChild("btnYes1").gameObject;
        btnNo = this.transform.FindChild("btnNo").gameObject;
        OptItem0 = this.transform.FindChild("Opt0").gameObject;
        items.Add(OptItem0);
        OptItem1 = this.transform.FindChild("Opt1").gameObject;
        items.Add(OptItem1);
        OptItem2 = this.transform.FindChild("Opt2").gameObject;
        items.Add(OptItem2);
        tabHelper = this.CreateHelper<TabHelper>(this.gameObject);
        tabHelper.addEventListener(HelpEvent.TabChanged, onTabIndex);
    }
    void onTabIndex(Event evt) {
        TabIndex = evt.toEvent<HelpEvent>().TabIndex;
        for(int i = 0; i < activeItems.Count; i++) {
            if(i == TabIndex) {
                // The chosen row's Sprite is scaled to 602 x 50 and every other row's collapses to
                // zero, which hides it.
                activeItems[i].transform.FindChild("Sprite").transform.localScale = new Vector3(602, 50, 1);
            } else {
                activeItems[i].transform.FindChild("Sprite").transform.localScale = Vector3.zero;
            }
        }
    }
    public void Clear() {
        YesOption = null;
        NoOption = null;
        SelectOptions = null;
        YesModel = true;
        activeItems = null;
    }
    public override void InitData(Dictionary<string, object> objects) {
        NGUITools.AdjustDepth(gameObject, 2000);
        // New lists per opening, since Clear sets them to null.
        SelectOptions = new List<TipOption>();
        activeItems = new List<GameObject>();
        TipEvent evt = objects["evt"] as TipEvent;
        for(int i = 0; i < items.Count; i++) {
            // Hides every row first, so rows from a longer earlier dialog do not stay visible.
            items[i].SetActive(false);
        }
        options = evt.options;
        for(int i = 0; i < options.Count; i++) {
            if(i < items.Count) {
                items[i].SetActive(true);
                items[i].transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = options[i].msg;
                items[i].transform.FindChild("Sprite").transform.localScale = Vector3.zero;
                if(options[i].option == TipOptions.Yes) {
                    // With several Yes or No options, the last one wins.
                    YesOption = options[i];
                } else if(options[i].option == TipOptions.No) {
                    NoOption = options[i];
                }
                if(options[i].option == TipOptions.Select) {
                    SelectOptions.Add(options[i]);
                    activeItems.Add(items[i]);
                    YesModel = false;
                }
            }
        }
        // btnYes1 appears in select mode, btnYes0 only with a Yes option, btnNo only with a No
        // option.
        btnYes1.SetActive(!YesModel);
        btnYes0.SetActive(YesOption != null);
        btnNo.SetActive(NoOption != null);
        // When NoVisable is false, only btnYes0 is shown, whatever the options are.
        if(!evt.NoVisable) {
            btnNo.SetActive(false);
            btnYes0.SetActive(true);
            btnYes1.SetActive(false);
        }
        if(activeItems.Count > 0) {
            tabHelper.objects = activeItems.ToArray();
            tabHelper.Enabled = true;
            // Starts with the first selectable row chosen.
            tabHelper.SelectIndex = 0;
        } else {
            tabHelper.Enabled = false;
        }

    }

}

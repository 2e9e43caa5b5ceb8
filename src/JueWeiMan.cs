/*
 * Lists every rank in PlayerLevelConfig as a row showing its name and required experience, and
 * closes on the Quit button.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using protoc.tableconfig;
using pEntitys.Config;


public class JueWeiMan : BaseView
{
    public override void onRegister()
    {
        base.onRegister();
        mListParent = transform.FindChild("List").gameObject;
        // mListParent must be found before InitItem runs, because every row is created under it.
        // Rows are added without clearing earlier ones.
        InitItem();       
    }

    private void InitItem()
    {     
        foreach (var item in ConfigController.me.LoadConfig<PlayerLevelConfig>().PlayerLevelRecords)
        {
            GameObject go = ObjPool.TransformOne(mListParent.transform, UI.JueweiItemui);
            // Texts are wrapped in NGUI colour tags, so each label draws in fffce7 and [-]
            // restores the previous colour.
            go.transform.FindChild("JueWei").GetComponent<UILabel>().text = "[fffce7]" + item.Value.name + "[-]";
            go.transform.FindChild("Exp").GetComponent<UILabel>().text = "[fffce7]" + item.Value.exp.ToString() + "[-]";
        }
    }
   


    private GameObject mListParent;
   
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        
        switch (evt.Targert.name)
        {           
            case "Quit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                // After closing, one entry is also popped from AppContext's object stack.
                AppContext.me.PopObj();
                break;
        }
    }
  
}

/*
 * Lists alliance secret strategies from the loaded alliance config, with one pooled item per
 * entry, and highlights whichever item is clicked. init runs once from onRegister to build the
 * list. InitData only stores the callback, which btnQuit runs before closing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protoc;
using pEntitys.xml;

public class LiangMenFindMiCe : BaseView
{
    TipOption option;
    private Transform table;
    /// <summary>
    /// Makes sure only the first item that init creates gets the highlight.
    /// </summary>
    private bool isFirst = true;
    public override void onRegister()
    {
        base.onRegister();
        table = transform.FindChild("Panel").FindChild("Table");
        init();
    }
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("callback"))
        {
            option = (TipOption)objects["callback"];
        }
    }
    private void init()
    {
        Debug.Log("初始化联盟秘策数据");
        LianMengConfig xmlparse = ConfigController.me.LoadConfig<LianMengConfig>();

        foreach (pEntitys.xml.LianMengConfig.lianmengmiche miche in xmlparse.lianmengmicheDict.Values)
        {
            int miId = miche.id;
            int level = miche.level;
            string descStr = miche.michedesc;
            string nameStr = miche.michename;
            // Config entries with an empty name are skipped and get no item.
            if (nameStr != string.Empty)
            {
                GameObject itemobj = ObjPool.TransformOne(table, UI.LiangMengFindMiCeItem);
                UILabel lvlabel = itemobj.transform.FindChild("Level").GetComponent<UILabel>();
                UISprite bgHead = itemobj.transform.FindChild("Head").FindChild("bgHead").GetComponent<UISprite>();
                UILabel namelabel = itemobj.transform.FindChild("Head").FindChild("name").GetComponent<UILabel>();
                UILabel desclabel = itemobj.transform.FindChild("Label").GetComponent<UILabel>();
                desclabel.text = ":  " + descStr;
                namelabel.text = nameStr;

                UISprite titleSprite = itemobj.transform.FindChild("Bg").GetComponent<UISprite>();
                titleSprite.alpha = 0;

                // Entries above level 1 show an unlock level in red, so level 3 shows "  3级开放",
                // and they use a different head sprite; level 1 or lower shows no text.
                if (level > 1)
                {
                    lvlabel.text = "  " + level + "级开放";
                    lvlabel.color = Color.red;
                    bgHead.spriteName = "LianMenBoxZi";
                }
                else
                {
                    lvlabel.text = string.Empty;
                    bgHead.spriteName = "LiangMengBlackBox";
                }

                if (isFirst)
                {
                    itemobj.transform.FindChild("hight").gameObject.SetActive(true);
                    isFirst = false;
                }
            }
        }

    }

    /// <summary>
    /// Turns off the highlight on every child of the table so the click handler can then turn on
    /// just the clicked one.
    /// </summary>
    private void ResertBar()
    {
        if (table.childCount > 0)
        {
            for (int i = 0; i < table.childCount; i++)
            {
                table.GetChild(i).FindChild("hight").gameObject.SetActive(false);
            }
        }
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            //退出界面
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Expects InitData to have received a "callback" option; the option runs with
                // "close" before the view closes.
                option.AddParam("close");
                option.Run();
                Close();
                break;
        }
        // Any clicked object whose name starts with LiangMengFindMiCeItem is treated as a list
        // item and becomes the only highlighted one.
        if (evt.Targert.name.StartsWith("LiangMengFindMiCeItem"))
        {
            ResertBar();
            evt.Targert.transform.FindChild("hight").gameObject.SetActive(true);
        }

    }
}

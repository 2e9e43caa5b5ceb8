/*
 * A help window that builds its content from ReadmeConfig.me.ReadDict, using the "winname" entry
 * passed to InitData as the key. The entry's items are read in pairs of title and text. Each pair
 * fills one pooled HelpLab under Grid, and the active children are then stacked from top to
 * bottom. Grid then gets a collider sized from the measured items. The quit button calls
 * AppContext.me.PopObj before Close.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class HelpMangerUI : BaseView
{
    Transform mParent;
    UILabel mLabWinTitle;
    UILabel mLabContent;
    /// <summary>
    /// Running total of item heights, used as the collider height. mLabWeight holds the width of
    /// the most recently measured item.
    /// </summary>
    float mLabHight;
    float mLabWeight;
    ReadData mReadData;
    float mItemWeight = 30;
    public override void onRegister()
    {
        base.onRegister();
        mLabWinTitle = transform.FindChild("Title").FindChild("LabTitle").GetComponent<UILabel>();
        mParent = transform.FindChild("DragePlane").FindChild("Grid");
        
    }
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if(objects.ContainsKey("winname"))
        {
            var winName = (string)objects["winname"];
            mReadData =new ReadData();
            mReadData = ReadmeConfig.me.ReadDict[winName];
            mLabWinTitle.text = "[FFFCE7]"+mReadData.title+"[-]";
            List<ReadmeTextItem> mList = new List<ReadmeTextItem>(mReadData.items);
            // Integer division pairs up the items and drops a trailing odd one. For example, 5
            // items give 2 labels built from (0,1) and (2,3).
            GameObject[] mAryHelpLab = new GameObject[mList.Count/2];
            for (int i = 0; i < mList.Count/2; i++)
            {
                int titleId = i * 2;
                int contextId = i * 2+1;
                ReadmeTextItem mTitle = mList[titleId];
                ReadmeTextItem mContext = mList[contextId];
                mAryHelpLab[i] = ObjPool.TransformOne(mParent, UI.HelpLab);
                mAryHelpLab[i].transform.FindChild("pfix").FindChild("Title").GetComponent<UILabel>().text = mTitle.text;
                mAryHelpLab[i].transform.FindChild("pfix").FindChild("Context").GetComponent<UILabel>().text = mContext.text;
                // Both bounds are measured after the text is set, so they reflect that label's
                // content.
                mLabHight += NGUIMath.CalculateRelativeWidgetBounds(mAryHelpLab[i].transform).size.y;
                mLabWeight = NGUIMath.CalculateRelativeWidgetBounds(mAryHelpLab[i].transform).size.x;
                NGUITools.AddWidgetCollider(mAryHelpLab[i]);
                print("当前物体高度:" + mLabHight);
                
            }
            // Inactive children are skipped. Each later child sits below child i-1 by that child's
            // height, at z -5. For example, heights of 40 and 60 give y values of 0, -40 and -100.
            for (int i = 0; i < mParent.childCount; i++)
            {
                Transform trans = mParent.GetChild(i);
                if (!NGUITools.GetActive(trans.gameObject))
                {
                    continue;
                }
                if (i == 0)
                {
                    trans.localPosition = new Vector3(0, 0, -5);
                }
                else
                {
                    Transform prev = mParent.GetChild(i - 1);
                    trans.localPosition = new Vector3(0f, prev.localPosition.y - NGUIMath.CalculateRelativeWidgetBounds(prev).size.y, -5f);
                }
            }
        }
        // This runs whether or not "winname" was given. The collider uses the last item's width
        // and the summed height.
        NGUITools.AddWidgetCollider(mParent.gameObject);
        mParent.GetComponent<BoxCollider>().size = new Vector3(mLabWeight, mLabHight, 0);
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        // PopObj comes before Close, which pairs with the PushObj calls other views make before
        // opening this one.
        if(evt.Targert.name=="btnQuit")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            AppContext.me.PopObj();
            Close();
        }
    }
}

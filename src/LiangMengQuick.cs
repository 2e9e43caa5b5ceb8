/*
 * Handles clicks on an alliance quick-action menu; each of the four named buttons only writes a
 * debug log line, and other names are ignored.
 */
using System.Collections.Generic;
using UnityEngine;
using protoc;

public class LiangMengQuick : BaseView
{
    public override void onRegister()
    {
        base.onRegister();
    }
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        

    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        // Buttons are matched by their game object name.
        switch (evt.Targert.name)
        {
            case "LianMenSiLiao":
                Debug.Log("发送私聊信息");
                break;
            case "LianMenShenQing":
                Debug.Log("申请好友");
                break;
            case "LianMenCopy":
                Debug.Log("复制名称");
                break;
            case "LianMenDanAn":
                Debug.Log("查看档案");
                break;
        }
    }

}

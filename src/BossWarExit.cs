/*
 * Confirmation dialog for leaving. InitData takes a TipOption under the key "callback"; btnSure
 * adds the parameter "close", runs it and closes, while btnQuit closes without running it.
 */
using System.Collections.Generic;
using UnityEngine;

public class BossWarExit : BaseView
{
    TipOption option;

    public override void onRegister()
    {
        base.onRegister();
    }

    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        // Without a "callback" entry option stays null, so btnSure relies on InitData having
        // supplied one.
        if (objects.ContainsKey("callback"))
        {
            option = (TipOption)objects["callback"];
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        switch (evt.Targert.name)
        {
            case "btnQuit":
                Close();
                break;
            case "btnSure":
                Debug.Log("确定离开游戏");
                option.AddParam("close");
                option.Run();
                Close();
                break;
        }
    }
}

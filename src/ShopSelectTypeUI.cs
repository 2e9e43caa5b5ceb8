/*
 * A picker dialog that reports a chosen category back to its opener through a TipOption. InitData
 * stores the "callback" option. Each "Type" button adds one int parameter, runs the option and
 * closes the dialog. Type1 to Type6 pass 1 to 6, and Type7 passes 0, the value DaoJuUINew's
 * ReadGoodConfig treats as all kinds.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShopSelectTypeUI : BaseView
{
    TipOption option;

    public override void onRegister()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Drops the stored callback when the dialog is destroyed.
        option = null;
    }

    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        // The Type buttons use option, so the opener must pass "callback".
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
            case "Type1":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The parameter is added before Run, so the callback reads it as Params[0].
                option.AddParam(1);
                option.Run();
                Close();
                break;
            case "Type2":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam(2);
                option.Run();
                Close();
                break;
            case "Type3":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam(3);
                option.Run();
                Close();
                break;
            case "Type4":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam(4);
                option.Run();
                Close();
                break;
            case "Type5":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam(5);
                option.Run();
                Close();
                break;
            case "Type6":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                option.AddParam(6);
                option.Run();
                Close();
                break;
            case "Type7":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Type7 sends 0 rather than 7.
                option.AddParam(0);
                option.Run();
                Close();
                break;
            case "btnQuit":
                // Quitting closes the dialog without running the callback.
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
            default:
                break;
        }

    }
}

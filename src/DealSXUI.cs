/*
 * Shows one of four filter pickers for the trading screen and reports the user's pick as a
 * "kind,value" string. InitData reads "kind" (1 to 4) and shows only the matching child window and
 * its title. UI_OnClick then maps the clicked button name, within that kind, to a value. It
 * dispatches DealEvent._SelectSX with the string and closes the view. onRegister must run before
 * InitData, since InitData reads the subWin array and title that onRegister fills.
 */
using UnityEngine;
using System.Collections.Generic;

public class DealSXUI : BaseView
{
    /// <summary>
    /// Titles are indexed by kind minus one, in the same order as subWin; both arrays must stay
    /// four long and aligned.
    /// </summary>
    string[] titleName = new string[] { "- 品质 -","- 职业 -","- 兵种 -","- COST -"};
    //子窗口id
    int kind;
    GameObject[] subWin;
    Transform title;

    public override void onRegister()
    {
        base.onRegister();

        // Slot order fixes the kind numbering: slot i is shown for kind i + 1, so kind 3 shows
        // Bingzhong.
        subWin = new GameObject[4];
        subWin[0] = transform.FindChild("Pinzhi").gameObject;
        subWin[1] = transform.FindChild("Zhiye").gameObject;
        subWin[2] = transform.FindChild("Bingzhong").gameObject;
        subWin[3] = transform.FindChild("Cost").gameObject;

        title = transform.FindChild("Title");
    }
    public override void OnDestroy()
    {
        base.OnDestroy();       
    }

    public override void InitData(Dictionary<string, object> objects)
    {
        // The cast unboxes, so the caller must store an int under "kind"; a missing key or another
        // boxed type throws here.
        kind = (int)objects["kind"];
        for (int i = 0; i < subWin.Length; i++)
        {
            // Only the slot for this kind is shown; a kind outside 1 to 4 hides all four and
            // leaves the title text as it was.
            if (i + 1 == kind)
            {
                subWin[i].SetActive(true);
                title.GetComponent<UILabel>().text = titleName[i];
            }
            else
            {   
                subWin[i].SetActive(false);
            }
        }
    }
    public override void UI_OnClick(NGUIEvent evt)
    {
        // Stays null if the clicked name matches no case for the current kind; the dispatch and
        // Close below still run with it.
        string str = null;
        if (!evt.Targert.name.Equals(string.Empty) && evt.Targert.name != null)
        {
            switch (kind)
            {
                case 1:         //+1 品质
                    // The value code for each button is fixed in this table; for example, btnZhen
                    // yields "1,3".
                    switch (evt.Targert.name)
                    {
                        case "btnPu":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 4;
                            break;
                        case "btnZhen":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 3;
                            break;
                        case "btnXi":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 2;
                            break;
                        case "btnJi":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 1;
                            break;
                        case "btnWushuang":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 5;
                            break;
                        // Quit in every kind sends value 0 rather than closing silently, so the
                        // listener still gets a "kind,0" reply.
                        case "Quit":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 0;
                            break;
                    }
                    break;
                case 2:         //+2 职业
                    switch (evt.Targert.name)
                    {
                        case "btnJiang":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 3;
                            break;
                        case "btnYong":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 4;
                            break;
                        case "btnMou":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 5;
                            break;
                        // btnJi also appears under kind 1 with value 1; the same button name gives
                        // 6 here because the outer switch on kind decides which table applies.
                        case "btnJi":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 6;
                            break;
                        case "btnJun":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 2;
                            break;
                        case "btnDi":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 1;
                            break;
                        case "Quit":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 0;
                            break;
                    }
                    break;
                case 3:         //+3 兵种
                    switch (evt.Targert.name)
                    {
                        case "btnQi":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 1;
                            break;
                        case "btnGong":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 3;
                            break;
                        case "btnQiang":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 2;
                            break;
                        case "Quit":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 0;
                            break;
                    }
                    break;
                case 4:         //+4 COST
                    switch (evt.Targert.name)
                    {
                        case "btn1":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 1;
                            break;
                        // Cost values can be fractional: btn1.5 concatenates the double 1.5,
                        // giving "4,1.5".
                        case "btn1.5":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 1.5;
                            break;
                        case "btn2":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 2;
                            break;
                        case "btn2.5":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 2.5;
                            break;
                        case "btn3":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 3;
                            break;
                        case "Quit":
                            PlaySoundEff(MusicManagerUI.me.MusicButton);
                            str = kind + "," + 0;
                            break;
                    }
                    break;
            }

            // The view closes after every click that reaches this point, so each opening yields at
            // most one pick.
            NbLab.U3D.Event.EventDispatcher.me.dispatchEvent(new DealEvent(DealEvent._SelectSX,str));
            this.Close();
        }
    }               
}

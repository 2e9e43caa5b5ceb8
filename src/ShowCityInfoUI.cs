/*
 * Takes a city ID, finds that city's entry in the player's minXins dictionary and logs it; on quit
 * it reopens the player info view.
 */
using UnityEngine;
using System.Collections.Generic;
using pEntitys.Config;
using protoc.gameproto;
using pEntitys.xml;

public class ShowCityInfoUI : BaseView
{    
    private int mCityID;
    private Dictionary<int, int> mCityMinXinList = new Dictionary<int, int>();
    public override void InitData(Dictionary<string, object> objects)
    {
        mCityID = (int)objects["currentid"];
        ShowCityInfo(mCityID);
    }

    private void ShowCityInfo(int currentCityID)
    {
        // The field is replaced by a reference to PlayerSE.me.minXins. The loop only logs the
        // entry whose key equals the ID and displays nothing.
        mCityMinXinList = PlayerSE.me.minXins;
        foreach (var city in mCityMinXinList)
        {
            if (currentCityID == city.Key)
            {
                Debug.Log("CurCityID=" + currentCityID + "CurrentMinXin=" + city.Value);
            }
        }        
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                // Closing this view reopens ShowPlayerInfo on the middle layer.
                UIShow(UI.ShowPlayerInfo).SetParent(UILayer.middle).dEvent();
                break;
        }
    }
}

/*
 * Opens the building panel for a clicked building and passes it a building ID read from the name
 * of the clicked object's parent.
 */
using UnityEngine;
using System;

public class BuildControlUI : BaseView
{
    private int ID;

    public override void UI_OnClick(NGUIEvent evt)
    {
       // A click whose parent is named baoshi(Clone) only logs a message.
       if (evt.Targert.transform.parent.name != "baoshi(Clone)")
       {
            string objname = evt.Targert.transform.parent.name;
           
            if (objname.Contains("_"))
            {
                 PlaySoundEff(MusicManagerUI.me.MusicButton);
                // With an underscore the last digit is dropped: "b12_3(Clone)" becomes "b123",
                // then "b12", then 12. Without one, "b7(Clone)" gives 7. int.Parse throws if
                // anything other than a number remains.
                string newID = objname.Replace("(Clone)", string.Empty).Replace("_", string.Empty);
               
                ID = int.Parse(newID.Substring(0, newID.Length - 1).Replace("b",string.Empty));
            }
            else 
            {
                string newID = objname.Replace("(Clone)", string.Empty);
                ID = int.Parse(newID.Replace("b",string.Empty));
            }
            UIShow(UI.BuildUI).MiniLoader().Params("BuildID", ID).dEvent();
        }
        else
        {
            Debug.Log("进入购买建筑面板");
        }
    }
}

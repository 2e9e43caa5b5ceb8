/*
 * Shows the result of a strengthening attempt, along with the front and back cards of the affected
 * arm. onRegister must run first, because InitData writes into the title sprite and card
 * components that onRegister finds. InitData picks the title, hides the calling panel and gives
 * the arm to both cards. Later arm-change events keep both cards in step, and the quit button
 * shows the hidden panel again before closing.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using NbLab.U3D.Event;

public class QiangHuaResUI : BaseView
{
    /// <summary>
    /// 0 means success and -1 means failure. Any other value, including the default 2, leaves the
    /// title sprite as the prefab set it.
    /// </summary>
    private int mStrengResult=2;
    private UISprite mLabResult;
    private ZMwjCardUI zmUI;
    private FMwjCardUI fmUI;
    private ArmObject mArm;
    private GameObject mParentobj;
   
    /// <summary>
    /// 接收数据
    /// </summary>
    /// <param name="objects"></param>
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("StrengResult"))
        {
            mStrengResult = (int)objects["StrengResult"];
            if (mStrengResult == 0)
            {
                mLabResult.spriteName = "qhsuc";
            }
            else if (mStrengResult == -1)
            {
                mLabResult.spriteName = "qhfailed";
            }
        }
        if (objects.ContainsKey("curparent"))
        {
            mParentobj = (GameObject)objects["curparent"];
            // The caller's panel stays hidden while this view is open, and btnQuit turns it back
            // on.
            mParentobj.SetActive(false);
        }
        if (objects.ContainsKey("arm"))
        {
            mArm = (ArmObject)objects["arm"];
            zmUI.Arm = mArm;
            fmUI.Arm = mArm;
        }
    }
    /// <summary>
    /// 布局以及注册侦听
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();
        zmUI = transform.FindChild("CardZMUI").GetComponent<ZMwjCardUI>();
        fmUI = transform.FindChild("CardFMUI").GetComponent<FMwjCardUI>();
        mLabResult = transform.FindChild("Ttitle").GetComponent<UISprite>(); 
        addEventListener(DataChangeEvent.ArmAndSkllChange, onArmAndSkllChange);
    }
    private void onArmAndSkllChange(CEvent e)
    {
        DataChangeEvent exception = e.toEvent<DataChangeEvent>();
        // Only changes tagged "UpdateArm" are handled. Their event data is taken as the new
        // ArmObject for both card faces.
        if ((string)exception.ChangeObj == "UpdateArm")
        {
            zmUI.Arm = (ArmObject)exception.Data;
            fmUI.Arm = (ArmObject)exception.Data;
        }
    }
    /// <summary>
    /// UI点击事件 弹框关闭后反馈到
    /// </summary>
    /// <param name="evt"></param>
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        switch (evt.Targert.name)
        {
            case "btnQuit":
                // The panel from "curparent" is reactivated before this view closes.
                mParentobj.SetActive(true);
                Close();
                break;
            default:
                break;
        }
    }
}

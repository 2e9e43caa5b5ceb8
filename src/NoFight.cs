/*
 * Runs the main non-battle view. It records the middle camera in AppContext, keeps the LingDiUI
 * component when that view loads, and unloads unused assets on each minute event while active.
 */
using System;
using NbLab.U3D.Event;
using pEntitys.xml;
using UnityEngine;

public class NoFight : BaseView
{
    private LingDiUI lingDiUi;

    public override void onRegister()
    {
        base.onRegister();

        addEventListener(ViewEvent.Loaded, onViewLoaded);
        AppContext.me.MiddleCamera = transform.FindChild("20 Root (2D)/20 Camera").GetComponent<Camera>();

        addEventListener(TimeChangeEvt.Minute, onMinute);
    }

    private void onMinute(CEvent e)
    {
        if (gameObject.activeSelf)
        {
            Resources.UnloadUnusedAssets();
        }
    }

    private void onViewLoaded(CEvent e)
    {
        ViewEvent ve = e.toEvent<ViewEvent>();
        if (ve.UI == UI.LingDiUI)
        {
            lingDiUi = ve.GameObject.GetComponent<LingDiUI>();
        }
    }

    private int count = 150;

    public override void Update()
    {
        base.Update();
        // GetKey is true on every frame the key is held; the GetUI check stops a second quit view
        // opening once one exists.
        if (Input.GetKey(KeyCode.Escape))
        {
            var ui = AppContext.me.ViewController.GetUI(UI.quitAppUI);
            if (ui == null)
            {
                UIShow(UI.quitAppUI).MiniLoader().OnlyOne().SetParent(UILayer.top0).dEvent();
            }

        }
    }
}

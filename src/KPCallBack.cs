/*
 * Receives the second SDK's events. Init, login and pay are registered with empty handlers, and
 * only logout acts: it quits the application.
 */
using System;
using NbLab.U3D.Event;
using UnityEngine;

public class KPCallBack : BaseView
{
    public KPCallBack() : base()
    {
	
    }
    public override void onRegister ()
    {
        base.onRegister();
        this.addEventListener(SDKEvent.InitSDK ,onInitSDK);
		this.addEventListener(SDKEvent.Login, onLogin);
		this.addEventListener(SDKEvent.Logout, onLogout);
		this.addEventListener(SDKEvent.Pay, onPay);
    }

	private void onLogout(CEvent e)
	{
		// Quitting here ends the game on any SDK logout, with no confirmation dialog.
		Application.Quit();
	}

	private void onPay(CEvent e)
	{
		
	}

	private void onLogin(CEvent e)
	{
		
	}

	private void log(String msg) {
		Debug.LogWarning(msg);
	}
    
    private void onInitSDK(CEvent e)
    {
    }
}

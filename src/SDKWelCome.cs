/*
 * On registration, starts the base WaitAndRun coroutine with 1.0 and StartLogin, which hides this
 * GameObject and calls login on AppContext's SDK.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SDKWelCome : BaseView
{
    public SDKWelCome() :base(){ }

    public override void onRegister()
    {
        base.onRegister();       
        base.StartCoroutine(WaitAndRun(1.0f, StartLogin, null));
    }    

    private void StartLogin(List<object> Params)
    {
        gameObject.SetActive(false);
        AppContext.me.Sdk.login();
    }
     
}

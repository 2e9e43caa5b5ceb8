/*
 * A BaseView whose registration only calls the base implementation.
 */
using UnityEngine;
using protoc;
using protoc.gameproto;
using pEntitys.Config;
public class WelcomeUI :BaseView
{
    public override void onRegister()
    {
        base.onRegister();
    }
}

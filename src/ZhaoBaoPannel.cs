/*
 * Empty view whose registration only defers to BaseView.onRegister.
 */
using protoc;
using protoc.gameproto;
using UnityEngine;

public class ZhaoBaoPannel : BaseView
{
    public ZhaoBaoPannel()
        : base()
    {
            
    }
    public override void onRegister()
    {
        base.onRegister();
    }
}

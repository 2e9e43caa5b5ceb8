/*
 * Hides its own GameObject as soon as LoadEvent.Loaded arrives; until then the view stays as
 * shown.
 */
using UnityEngine;
using NbLab.U3D.Event;

/// <summary>
///  Description:场景载入界面
/// </summary>
public class MLoadUI : BaseView
{
    public MLoadUI()
    {

    }

    public override void onRegister()
    {
        base.onRegister();

        addEventListener(LoadEvent.Loaded, onLoaded);
    }

    private void onLoaded(CEvent evt)
    {
        gameObject.SetActive(false);
    }
}

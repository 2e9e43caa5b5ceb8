/*
 * A CEvent of type "LianPoEvent.Show". UIShow binds it to EventDispatcher.me, and dEvent
 * dispatches it through that dispatcher, doing nothing when the dispatcher is null.
 */
using UnityEngine;
using NbLab.U3D.Event;

class LianPoEvent : CEvent
{
    NbLab.U3D.Event.EventDispatcher _dispatcher;
    public LianPoEvent(string type,NbLab.U3D.Event.EventDispatcher dispatcher) : base(type)
    {
        _dispatcher = dispatcher;
    }
    public static readonly string Show = "LianPoEvent.Show";
    public static LianPoEvent UIShow()
    {
        LianPoEvent evt = new LianPoEvent(LianPoEvent.Show, NbLab.U3D.Event.EventDispatcher.me);
        return evt;
    }
    public void dEvent()
    {
        if (this._dispatcher != null)
            this._dispatcher.dispatchEvent(this);
    }
}

/*
 * Caches the activity panel list. A GetAllActivtyList event is answered at once with
 * SetAllActivtyList when the cache flag is set. Otherwise it shows a loading indicator and sends a
 * Python request. The ack fills AllActivityList, raises SetAllActivtyList, sets the cache flag and
 * closes the indicator.
 */
using System.Collections.Generic;
using NbLab.U3D.Event;

public class ActivitySE : BaseCommand
{
    public static readonly ActivitySE me = new ActivitySE();

    public List<ActivityObj> AllActivityList = new List<ActivityObj>();

    public ActivitySE() { }

    public bool isCache = false;

    public override void onRegister()
    {
        base.onRegister();
        base.addEventListener(ActivityEevent.GetAllActivtyList, onGetAllActivtyList);
        recivePyListener(protoc.PythonMsgType.PyGetGoodActivePanelAck, onPyGetGoodActivePanelAck);
    }
    private void onGetAllActivtyList(CEvent e)
    {
        var evt = e.toEvent<ActivityEevent>();
        // isCache stays false until the first ack arrives, so every request before then sends
        // another Python request.
        if (isCache)
        {
            var ntf = new ActivityEevent(ActivityEevent.SetAllActivtyList);
            this.dEvent(ntf);
        }
        else
        {
            AppContext.me.ShowXiaoJuHua("载入数据中...");
            PySend(protoc.PythonMsgType.PyGetGoodActivePanelReq, null);
        }
    }
    private void onPyGetGoodActivePanelAck(PyEvent e)
    {
        protoc.gameproto.PyGetGoodActivePanelAck ack = e.GetMsg<protoc.gameproto.PyGetGoodActivePanelAck>();
        foreach (var info in ack.actives)
        {
            // Contains uses ActivityObj's equality, so a repeated ack skips only entries that
            // compare equal to ones already stored.
            if (!AllActivityList.Contains(new ActivityObj(info)))
            {
                AllActivityList.Add(new ActivityObj(info));
            }
        }
        ActivityEevent e2 = new ActivityEevent(ActivityEevent.SetAllActivtyList);
        this.dEvent(e2);
        isCache = true;
        AppContext.me.CloseXiaoJuHua();
    }
}

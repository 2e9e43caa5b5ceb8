/*
 * Turns server broadcast notices into PaoMaDengEvent dispatches for the scrolling announcement and
 * exercise tips, storing nothing. Each of the four registered handlers decodes its message and
 * forwards it as the event payload.
 */
using protoc.gameproto;
using protoc;

public class PaoMaDengSE : BaseCommand
{
    public static readonly PaoMaDengSE me = new PaoMaDengSE();

    public override void onRegister()
    {
        base.onRegister();
        reciveListener(ProtocType.SystemMessage, onSystemMessage);
        reciveListener(ProtocType.AddSysExerciseZhongjieNtf, onAddSysExerciseZhongjieNtf);
        reciveListener(ProtocType.AddSysExerciseLianshengNtf, onAddSysExerciseLianshengNtf);
        reciveListener(ProtocType.AddMyExerciseLogNtf, onAddMyExerciseLogNtf);

    }


    private void onSystemMessage(ReviceEvent evt)
    {
        SystemMessage msg = evt.GetMsg<SystemMessage>();
        // Only scrolling-banner and urgent GM messages are forwarded; system messages of any other
        // type are dropped here.
        if (msg.msg_type == SYSTEM_MSG_TYPE.E_PAOMADENG_MSG || msg.msg_type == SYSTEM_MSG_TYPE.E_GM_Urgent_Msg)
        {
            dEvent(new PaoMaDengEvent(PaoMaDengEvent.showPaoMaDeng, msg));
        }
    }

    //战役通知
    private void onAddSysExerciseZhongjieNtf(ReviceEvent evt)
    {
        AddSysExerciseZhongjieNtf msg = evt.GetMsg<AddSysExerciseZhongjieNtf>();
        // Each exercise notice maps to its own event type, so listeners tell them apart by event
        // name rather than by payload.
        dEvent(new PaoMaDengEvent(PaoMaDengEvent.showPaoMaDengZhongJie, msg));

    }

    //败人战胜通知
    private void onAddSysExerciseLianshengNtf(ReviceEvent evt)
    {
        AddSysExerciseLianshengNtf msg = evt.GetMsg<AddSysExerciseLianshengNtf>();
        dEvent(new PaoMaDengEvent(PaoMaDengEvent.showPaoMaDengLianSheng, msg));
    }

    //战斗通知
    private void onAddMyExerciseLogNtf(ReviceEvent evt)
    {
        AddMyExerciseLogNtf msg = evt.GetMsg<AddMyExerciseLogNtf>();
        dEvent(new PaoMaDengEvent(PaoMaDengEvent.tipShiLian, msg));
    }

}

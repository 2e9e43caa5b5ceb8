/*
 * Keeps boolean flags for mail, friend requests and other features and announces changes as
 * DataChangeEvents. A mail notice sets YouJian and a friend invitation sets HaoYou, but nothing in
 * this class clears either flag.
 */
using UnityEngine;

using protoc.gameproto;
using protoc;

/// <summary>
/// 红点
/// </summary>
public class TipSE :  BaseCommand
{
    public static TipSE me = new TipSE();

    public override void onRegister()
    {
        base.onRegister();
        reciveListener(ProtocType.EmailMessageNft, onEmailMessageNft);
        recivePyListener(PythonMsgType.PyNotifyEventToPlayer , onPyNotifyEventToPlayer);
    }

    private void onEmailMessageNft(ReviceEvent e)
    {
		EmailMessageNft msg = e.GetMsg<EmailMessageNft>();
        me.YouJian = true;
        dEvent(new DataChangeEvent(DataChangeEvent.ShowEmailMsg, null, "youjian"));
 
    }
	//好友申请
	public bool HaoYou;
    /// <summary>
    /// VIP狂欢交友
    /// </summary>
    public bool Vip;
	//邮件
	public bool YouJian;
	//王城之战
	public bool BossWar;
    private void onPyNotifyEventToPlayer(PyEvent e)
    {
        PyNotifyEventToPlayer msg = e.GetMsg<PyNotifyEventToPlayer>();
        EventType eType = msg.event_type;
        switch (eType)
        {
            // Vip notices are accepted but change nothing, and event types without a case pass
            // through the switch untouched.
            case EventType.Vip:
               
                break;
            case EventType.GetYouHaveInvitation:
                HaoYou = true;
                dEvent(new DataChangeEvent(DataChangeEvent.TipChange, null, "haoyou"));
                break;
        }
    }

}

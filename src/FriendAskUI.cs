/*
 * Sends a friend invite for the name typed into the Input child when Send is clicked, and reports
 * the server's answer. The InviteFriendsAck listener is registered in onRegister and removed in
 * OnDestroy. input is also looked up in onRegister, so clicks rely on onRegister having run first.
 */
using UnityEngine;
using protoc;
using protoc.gameproto;

public class FriendAskUI : BaseView
{
    GameObject input;
    public override void OnDestroy()
    {
        this.removeRecive(ProtocType.InviteFriendsAck, onInviteFriendsAck);
    }
    public override void onRegister()
    {
        this.transform.localPosition = new Vector3(0, 0, -30);
        input = this.transform.FindChild("Input").gameObject;
        this.reciveListener(ProtocType.InviteFriendsAck, onInviteFriendsAck);
    }

    void sendInviteFriendsReq(string friendName)
    {
        protoc.gameproto.InviteFriendsReq req = new protoc.gameproto.InviteFriendsReq();
        req.name = friendName;
        Send(protoc.ProtocType.InviteFriendsReq, req);
    }

    void onInviteFriendsAck(ReviceEvent evt)
    {
        protoc.gameproto.InviteFriendsAck ack = evt.GetMsg<protoc.gameproto.InviteFriendsAck>();
        // The success message appears only when ErrorCode accepts err_no, and it uses
        // ack.targetname from the ack rather than the typed text.
        if (ErrorCode(ack.err_no))
        {
            Error("申请" + ack.targetname + "成功,等待对方同意");
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PopObj();
                this.Close();
                break;
            case "Send":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Debug.Log("发送好友申请");
                string name = input.GetComponent<UIInput>().value;  
                Debug.Log(name);
                // An empty name shows an error. A name longer than 10 characters, for example one
                // of 11 characters, is only logged and the field is cleared with nothing sent. A
                // name of 1 to 10 characters is sent and the field is cleared.
                if (name != string.Empty)
                {
                    if (name.Length <= 10)
                    {
                        sendInviteFriendsReq(name);
                        input.GetComponent<UIInput>().value = string.Empty;
                    }
                    else
                    {
                        Debug.Log("输入的长度大于最大长度，请重新输入");
                        input.GetComponent<UIInput>().value = string.Empty;
                    }
                }
                else
                {
                    Error("申请栏不能为空,请重新输入");
                }
                break;
        }
    }
}

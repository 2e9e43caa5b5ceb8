/*
 * Composes and sends a mail to another player. onRegister caches the recipient, subject and body
 * inputs, fills a hidden drop-down with one pooled entry per friend, and listens for the server's
 * mail reply; OnDestroy removes that listener. Clicking a friend entry copies the name into the
 * recipient field. The send button checks that all three fields are filled before sending, and the
 * view closes only when the reply reports error number 0.
 */
using System;
using UnityEngine;
using gameproto = protoc.gameproto;

///<summary>
///写信UI
///</summary>
public class XxMessageUI : BaseView
{
    //所有的显示控件
    private GameObject[] tabObjects;
    private Transform table;
    private UILabel titleInput;
    private UILabel haoYouInput;
    /// <summary>
    /// Tracks whether the friend drop-down is open, so that btnHaoYou can toggle it.
    /// </summary>
    private bool isShowList;


    public override void OnDestroy()
    {
        removeRecive(protoc.ProtocType.ErrorEmailAck, onErrorEmailAck);
    }

    public override void onRegister()
    {

        tabObjects = new GameObject[3];
        tabObjects[0] = gameObject.transform.FindChild("YoujianTitle").FindChild("ShoujianrenInput").gameObject;
        tabObjects[1] = gameObject.transform.FindChild("YoujianTitle").FindChild("ZhutiInput").gameObject;
        tabObjects[2] = gameObject.transform.FindChild("ContextInput").gameObject;
        table = transform.FindChild("Panel").FindChild("table").transform;
        titleInput = transform.FindChild("YoujianTitle").FindChild("ShoujianrenInput").FindChild("Label").GetComponent<UILabel>();
        haoYouInput = transform.FindChild("btnHaoYou").FindChild("Label").GetComponent<UILabel>();
        reciveListener(protoc.ProtocType.ErrorEmailAck, onErrorEmailAck);

        // The drop-down starts hidden; its parent panel is what gets toggled.
        table.parent.gameObject.SetActive(false);
        
        initFriendList();
    }


    /// <summary>
    /// ErrorCode handles any non-zero error. On 0 the mail counts as sent, and the view is popped
    /// and closed.
    /// </summary>
    private void onErrorEmailAck(ReviceEvent evt)
    {
        gameproto.SysMsgError ack = evt.GetMsg<gameproto.SysMsgError>();
        ErrorCode((int)ack.err_no);
        if (ack.err_no == 0)
        {
            Warn("邮件已发送");
            AppContext.me.PopObj();
            Close();
        }
    }

    /// <summary>
    /// Adds one pooled entry per friend, showing the friend's name; with no friends the drop-down
    /// stays empty.
    /// </summary>
    private void initFriendList()
    {
        if (FriendSE.me.playerList.Keys.Count > 0)
        {

            foreach (var friend_msg in FriendSE.me.playerList.Values)
            {
                var item = ObjPool.TransformOne(table, UI.YouJianFriendItem);
                item.transform.FindChild("Label").GetComponent<UILabel>().text = friend_msg.name;
            }
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        Debug.Log(evt.Targert.name);
        var name = evt.Targert.name;
        switch (name)
        {
            case "btnFasong":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Fields are read from each input's label text. They are checked in order:
                // recipient, subject, body, using error texts 1 to 3. The first empty one shows
                // its error and leaves the whole handler.
                var mail = new gameproto.Emailmsg();
                mail.playername = tabObjects[0].GetComponent<UIInput>().label.text;
                mail.theme = tabObjects[1].GetComponent<UIInput>().label.text;
                mail.content = tabObjects[2].GetComponent<UIInput>().label.text;
                if (string.IsNullOrEmpty(mail.playername))
                {
                    Error(ErrorSE.me.Err[1]);
                    return;
                }
                if (string.IsNullOrEmpty(mail.theme))
                {
                    Error(ErrorSE.me.Err[2]);
                    return;
                }
                if (string.IsNullOrEmpty(mail.content))
                {
                    Error(ErrorSE.me.Err[3]);
                    return;
                }
                // The view is popped and closed only when the success reply arrives.
                Send(protoc.ProtocType.SendEmailReq, mail);
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.PopObj();
                Close();
                break;
            case "btnHaoYou":
                Debug.Log("弹出下拉");
                if (!isShowList)
                {
                    table.parent.gameObject.SetActive(true);
                    isShowList = true;
                }
                else
                {
                    table.parent.gameObject.SetActive(false);
                    isShowList = false;
                    
                }
                break;
        }
        // Runs after the switch for every click. Clicking a friend entry copies its name into both
        // the btnHaoYou label and the recipient input label.
        if (evt.Targert.name.Contains("MailfriendItem"))
        {
            var friendName = evt.Targert.transform.FindChild("Label").GetComponent<UILabel>().text;           
            if (friendName != null)
            {
                haoYouInput.text = friendName;
                titleInput.text = friendName;
            }
        }
        // Clicking the mask or the other two inputs hides the drop-down.
        if (evt.Targert.name == "Mask" || evt.Targert.name == "ContextInput" || evt.Targert.name == "ZhutiInput")
        {
            table.parent.gameObject.SetActive(false);
        }
        
    }
}

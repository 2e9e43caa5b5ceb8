/*
 * Redeems an exchange key typed into the InputKey label. Clicking btnPost trims the key and checks
 * that it is non-empty and letters and digits only. It then sends GetKeyAwardReq and shows a busy
 * indicator. The GetKeyAwardAck handler hides that indicator again and clears the input only on
 * success. btnQuit closes the view.
 */
using UnityEngine;
using protoc;
using System.Text.RegularExpressions;

public class DuiHuanKey : BaseView {

    private UILabel mLabKey;

    public override void onRegister()
    {
        base.onRegister();
        // The label under InputKey is the only input source; both the send path and the success
        // path read or reset its text.
        mLabKey = transform.FindChild("InputKey").FindChild("Label").GetComponent<UILabel>();

        reciveListener(ProtocType.GetKeyAwardAck, onGetKeyAwardAck);
    }

    private void onGetKeyAwardAck(ReviceEvent e)
    {
        var ss = e.GetMsg<protoc.gameproto.GetKeyAwardAck>();

        // The input is cleared only when ErrorCode accepts err_no, so a rejected key stays in the
        // field for editing.
        if (ErrorCode(ss.err_no))
        {
            Warn("兑换成功");

            mLabKey.text = string.Empty;
        }
        // This runs on both success and error so the indicator shown when the request was sent is
        // always dismissed.
        AppContext.me.CloseXiaoJuHua();
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        switch (evt.Targert.name)
        {
            case "btnPost"://兑换
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // If sf是否可点击(1) returns false, the click is dropped before any validation or
                // request.
                if (!sf是否可点击(1))
                    return;
                // Trim removes surrounding whitespace, so "  AB12 " is sent as "AB12" and an
                // all-space entry counts as empty.
                string key = mLabKey.text.Trim();
                if (!string.IsNullOrEmpty(key))
                {
                    if (CheckSuccess(key))
                    {
                        var req = new protoc.gameproto.GetKeyAwardReq();
                        req.key = key;
                        Send(ProtocType.GetKeyAwardReq,req);
                        AppContext.me.ShowXiaoJuHua("兑换中...");
                    }
                    else
                    {
                        Warn("兑换key无效");
                    }

                }
                else
                {
                    Warn("兑换key为空");
                }
                break;
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
        }
    }

    bool CheckSuccess(string msg)
    {
        // This accepts one or more ASCII letters or digits and nothing else: "AB12" passes, while
        // "AB-12" or "AB 12" fails and gets the invalid-key warning.
        string matchString = "^[a-zA-Z0-9]+$";
        Match match = Regex.Match(msg, matchString);

        if (match.Success)
        {
            return true;
        }

        return false;
    }
}

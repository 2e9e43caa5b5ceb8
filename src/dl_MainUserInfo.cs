/*
 * Account and password login form. It fills the name and password fields from PlayerPrefs, shows
 * the chosen server and passes a validated login to DengLu.Login. The server field opens
 * ServerListUI2, and that view's ChangeServer event updates the label here.
 */
using UnityEngine;
using System.Collections.Generic;
public class dl_MainUserInfo : BaseView
{

    public UIInput InputName;
    public UIInput InputPwd;
    private UILabel labServer;


    public DengLuUI DengLu;


    public override void onRegister()
    {
        base.onRegister();
        addEventListener(DataChangeEvent.ChangeServer, onChangeServer);


        InputName = transform.FindChild("InputName").GetComponent<UIInput>();
        InputPwd = transform.FindChild("InputPwd").GetComponent<UIInput>();
        labServer = transform.FindChild("InputServer").FindChild("Label").GetComponent<UILabel>();

        // currentServer may still be null at this point, so the label falls back to empty.
        if (AppContext.me.currentServer != null)
            labServer.text = AppContext.me.currentServer.name;
        else
            labServer.text = string.Empty;

        // ServerListUI writes login_un after a login reply.
        if (PlayerPrefs.HasKey("login_un"))
        {
            InputName.value = PlayerPrefs.GetString("login_un");
        }

        if (PlayerPrefs.HasKey("login_pwd"))
        {
            InputPwd.value = PlayerPrefs.GetString("login_pwd");
        }
    }

    void onChangeServer(NbLab.U3D.Event.CEvent e)
    {
        labServer.text = AppContext.me.currentServer.name;
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        if (evt.Targert.name == "InputServer")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            // This view's object is pushed before ServerListUI2 opens, and that view pops it when
            // Enter is clicked.
            AppContext.me.PushObj(base.gameObject);
            UIShow(UI.ServerListUI2)
                .MiniLoader()
                .SetParent(UILayer.top0)
                .dEvent();
        }
        if (evt.Targert.name == "InputName" || evt.Targert.name == "InputPwd")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
        }
        if (evt.Targert.name == "btnLogin")
        {
            // enter is set before validation and is cleared again if the name is rejected
            // or no server has been chosen.
            if (!DengLu.enter)
            {
                DengLu.enter = true;
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // The name is read from the input's label text, while the password below is read
                // from value.
                AppContext.me.username = InputName.label.text;

                // A missing server is checked before the name format.
                if (AppContext.me.currentServer == null)
                {
                    DengLu.enter = false;
                    Warn("请选择服务器");
                }
                else if (IsNatural_Number(AppContext.me.username))
                {
                    AppContext.me.ip = AppContext.me.currentServer.ip;
                    AppContext.me.port = (int)AppContext.me.currentServer.port;
                    AppContext.me.ShowXiaoJuHua("链接登陆服务器", 60);

                    AppContext.me.password = InputPwd.value;
                    DengLu.Login();
                }
                else
                {
                    DengLu.enter = false;
                    Warn("用户名只能包含英文或数字");
                }
            }
        }

        if (evt.Targert.name == "btnForgetPwd")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            DengLu.ChangeUI("ForegtPwdUI");
        }
        else if (evt.Targert.name == "btnQuickReg")
        {
            PlaySoundEff(MusicManagerUI.me.MusicButton);
            DengLu.ChangeUI("ZhuCePage");
        }

    }

    //如果只含有数字和英文返回true；
    public bool IsNatural_Number(string str)
    {
        // Example: "abc123" matches. "" fails because + needs at least one character, and "ab_1"
        // fails on the underscore.
        System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex(@"^[A-Za-z0-9]+$");
        return rex.IsMatch(str);
    }

    static Dictionary<string, int> jx = new Dictionary<string, int>();

}

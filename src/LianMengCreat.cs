/*
 * Screen for creating an alliance or, when opened with a "modiXuanYan" key, editing the current
 * alliance's declaration. InitData picks the mode. In edit mode it fills the name and declaration
 * labels from PlayerSE.me.LianMengData and disables the name input's collider. The Sure click goes
 * to onSure or onSure2 by that mode, and each one checks the labels for empty text before sending
 * its request. onRegister binds both acks; a successful create ack raises a creation event, runs
 * the opener's callback with "close" and closes this view.
 */
using pEntitys.xml;
using protoc;
using gameproto = protoc.gameproto;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;


public class LianMengCreat : BaseView {

    /// <summary>
    /// Callback taken from the "callback" key. btnQuit and a successful create both call AddParam
    /// and Run on it directly, so the opener is expected to pass it.
    /// </summary>
    private TipOption option=null;
    //修改联盟宣言
    private bool isModi = false;
    /// <summary>
    /// 是否表示为修改联盟宣言 
    /// </summary>
    /// <param name="objects"></param>
    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        if (objects.ContainsKey("callback") )
        {
            option = (TipOption)objects["callback"];
        }
        if (objects.ContainsKey("modiXuanYan"))
        {
            // Only the presence of the key switches the mode; its value is not read.
            isModi = true;
            transform.FindChild("NoUse").FindChild("LabelMM").gameObject.SetActive(false);
            //显示原有联盟昵称
            transform.FindChild("Use").FindChild("InputNameModel").FindChild("InputT").GetComponent<UILabel>().text = PlayerSE.me.LianMengData.membername;
            // Stops clicks from reaching the name input, so the prefilled name stays as shown; the
            // edit request carries only the declaration.
            transform.FindChild("Use").FindChild("InputNameModel").GetComponent<BoxCollider>().enabled = false;
            //显示原有联盟宣言
            transform.FindChild("Use").FindChild("InputXuanYanModel").FindChild("YuanYan").GetComponent<UILabel>().text = PlayerSE.me.LianMengData.xuanyan;
        }

    }
    /// <summary>
    /// 设置创建联盟请求
    /// </summary>
    /// <param name="_strname"></param>
    /// <param name="_strxuanyuan"></param>
    private void sendCreateLianMengReq(string _strname, string _strxuanyuan)
    {
        // Both fields come straight from the labels, and onSure has already rejected empty ones.
        gameproto.CreateLianMengReq _Req = new gameproto.CreateLianMengReq();
        _Req.strname = _strname;
        _Req.strxuanyan = _strxuanyuan;
        Send(ProtocType.CreateLianMengReq, _Req);
    }
    /// <summary>
    /// 接受创建联盟请求返回
    /// </summary>
    /// <param name="evt"></param>
    private void onCreateLianMengAck(ReviceEvent evt)
    {
        gameproto.CreateLianMengAck _Req = evt.GetMsg<gameproto.CreateLianMengAck>();
        // ErrorCode judges success from error_no; when it returns false, nothing below runs and
        // this screen stays open.
        if (ErrorCode(_Req.error_no))
        {
            Error("创建联盟成功");
            //刷新left
            dEvent(new LiangMenEvent(LiangMenEvent.LiangMengCreatChenGong,null,null));
            // The alliance screen hid itself when this one opened; it comes back as on btnQuit.
            option.AddParam("close");
            option.Run();
            Close();
        }

    }

    #region 确认函数
    private void onSure()
    {
        // The check compares against string.Empty, so text made only of spaces passes. The label
        // text is read again for the send below rather than cached.
        if (transform.FindChild("Use").FindChild("InputNameModel").FindChild("InputT").GetComponent<UILabel>().text == string.Empty)
        {
            Warn("联盟名称不能为空");
            return;
        }
        if (transform.FindChild("Use").FindChild("InputXuanYanModel").FindChild("YuanYan").GetComponent<UILabel>().text == string.Empty)
        {
            Warn("联盟宣言不能为空");
            return;
        }
        sendCreateLianMengReq(transform.FindChild("Use").FindChild("InputNameModel").FindChild("InputT").GetComponent<UILabel>().text, transform.FindChild("Use").FindChild("InputXuanYanModel").FindChild("YuanYan").GetComponent<UILabel>().text);

    }
    //修改宣言
    private void onSure2()
    {
        // Edit mode checks only the declaration, because the name is fixed and is not sent.
        if (transform.FindChild("Use").FindChild("InputXuanYanModel").FindChild("YuanYan").GetComponent<UILabel>().text == string.Empty)
        {
            Warn("联盟宣言不能为空");
            return;
        }
        sendAlterLianMengXuanYanReq(transform.FindChild("Use").FindChild("InputXuanYanModel").FindChild("YuanYan").GetComponent<UILabel>().text);
    }
    private void sendAlterLianMengXuanYanReq(string _strxuanyan)
    {
        Debug.Log("发送更新联盟宣言请求");
        gameproto.AlterLianMengXuanYanReq _vo = new gameproto.AlterLianMengXuanYanReq();
        _vo.strxuanyan = _strxuanyan;
        Send(ProtocType.AlterLianMengXuanYanReq, _vo);
    }
    /// <summary>
    /// Unlike the create ack, a successful edit leaves this screen open and does not run the
    /// opener's callback.
    /// </summary>
    private void onAlterLianMengXuanYanAck(ReviceEvent evt)
    {
        gameproto.AlterLianMengXuanYanAck _vo = evt.GetMsg<gameproto.AlterLianMengXuanYanAck>();
        PlayerSE.me.LianMengData.xuanyan = _vo.strxuanyan;
        if (ErrorCode(_vo.error_no))
        {
            Warn("更新联盟宣言成功");
        }

    }
    #endregion
    public override void onRegister() {
        base.onRegister();
        // Listeners for both modes are registered whatever isModi is, so either ack is handled
        // while this view is registered.
        this.reciveListener(ProtocType.CreateLianMengAck, new BaseCommand.ReviceEventCallback(this.onCreateLianMengAck));
        reciveListener(ProtocType.AlterLianMengXuanYanAck, new BaseCommand.ReviceEventCallback(onAlterLianMengXuanYanAck));
    }



    public override void UI_OnClick(NGUIEvent evt) {
        base.UI_OnClick(evt);
        switch (evt.Targert.name) {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Passes "close" to the opener's callback before Run, the same sequence the create
                // ack uses.
                option.AddParam("close");
                option.Run();
                Close();
                break;
            case "Sure":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (!isModi)
                {
                    onSure();
                }
                else
                {
                    onSure2();
                }
                break;
        }
    }
}

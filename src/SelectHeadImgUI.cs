/*
 * A head portrait picker: sixteen tiles over two pages, a TabHelper that tracks the chosen tile,
 * and a request to the server on commit. onRegister preselects the tile for the player's current
 * head_pic_id. It also listens for UpdateHeadIDAck and for page centring, which shows only the
 * arrow that points to the other page. Commit sends a 1-based ID and shows a wait indicator. A
 * successful ack hides the indicator, hands the 0-based index to the TipOption that InitData
 * received under "headid", and closes the view.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using protoc;
using protoc.gameproto;
using NbLab.U3D.Event;
using pEntitys.Config;

public class SelectHeadImgUI : BaseView
{    
    private int mTotalPage;
    private TabHelper mTabHelper;
    private int mImageIndex;
    private GameObject[] HeadImageItems;
    private GameObject mLeft;
    private GameObject mRight;
    private TipOption mHeadTip;
    private bool waitstate;
    /// <summary>
    /// 1.UI布局以及注册事件监听
    /// </summary>
    public override void onRegister()
    {
        // Tiles 0 to 7 sit under Page1 and tiles 8 to 15 under Page2. Child names run from 1 to 16
        // across both pages, so tile index i is the child named i + 1 on its page.
        HeadImageItems=new GameObject[16];
        //循环遍历找到对应的16个图片
        for (int i = 0; i < 8; i++)
        {
            HeadImageItems[i] = transform.FindChild("HeadImgLayer").FindChild("HeadImgGroup").FindChild("Page1").FindChild((i + 1).ToString()).gameObject;
        }
        for (int i = 8; i < 16; i++)
        {
            HeadImageItems[i] = transform.FindChild("HeadImgLayer").FindChild("HeadImgGroup").FindChild("Page2").FindChild((i + 1).ToString()).gameObject;
        }
        mLeft=transform.FindChild("Left").gameObject;
        mRight = transform.FindChild("Right").gameObject;
        //创建选择帮助类
        mTabHelper = CreateHelper<TabHelper>(gameObject);
        // The TabHelper is enabled and given its listener before objects and SelectIndex are set.
        mTabHelper.Enabled = true;
        //添加侦听
        mTabHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        //传入16个头像
        mTabHelper.objects = HeadImageItems;
        //默认头像进行设置
        mTabHelper.SelectIndex = (int)PlayerSE.me.Data.head_pic_id - 1;
        reciveListener(ProtocType.UpdateHeadIDAck, onUpdateHeadIDAck);
        //添加中心化事件
        addEventListener(HelpEvent.Center, onCenterChange);     
    }
    /// <summary>
    /// 中心化完成
    /// </summary>
    /// <param name="evt"></param>
    private void onCenterChange(CEvent evt)
    {
        GameObject go = evt.toEvent<HelpEvent>().go;
        // When Page1 is centred, only the Right arrow shows; when Page2 is centred, only the Left
        // arrow shows. Any other name changes nothing.
        if (go.name == "Page1")
        {
            mRight.SetActive(true);
            mLeft.SetActive(false);
        }
        if (go.name == "Page2")
        {
            mRight.SetActive(false);
            mLeft.SetActive(true);
        }
    }
    /// <summary>
    /// 收到修改头像后应答
    /// </summary>
    /// <param name="evt"></param>
    private void onUpdateHeadIDAck(ReviceEvent evt)
    {
        UpdateHeadIDAck Msg = evt.GetMsg<UpdateHeadIDAck>();
        // The wait indicator opened before Send is closed on every reply, whether it succeeded or
        // not.
        AppContext.me.CloseXiaoJuHua();
        // On failure the dialog stays open and the TipOption is not run.
        if (ErrorCode(Msg.error_code))
        {   
            // The index is 0-based. ShowPlayerInfo.CallBack reads it as Params[0] and only tests
            // whether it is non-negative.
            mHeadTip.AddParam(mImageIndex);
            mHeadTip.Run();
            Close();
        }      
    }
    /// <summary>
    /// 选择TAB的事件处理
    /// </summary>
    /// <param name="evt"></param>
    private void onTabChanged(CEvent evt)
    {
        mImageIndex = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < HeadImageItems.Length; i++)
        {
            // Only the tile that matches mImageIndex gets the active look; every other tile is set
            // dark.
            tabChangeState(HeadImageItems[i], i == mImageIndex);
        }
    }
    /// <summary>
    /// 核心方法
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="Enabled"></param>
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        if (Enabled)
        {
            print("333333333");
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("SelectFlag").gameObject.SetActive(true);
            obj.transform.FindChild("ImgBG").GetComponent<UISprite>().spriteName = "sprBGActive";
            // MakePixelPerfect resizes the sprite to the new image's native size after each swap.
            obj.transform.FindChild("ImgBG").GetComponent<UISprite>().MakePixelPerfect();
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("SelectFlag").gameObject.SetActive(false);
            obj.transform.FindChild("ImgBG").GetComponent<UISprite>().spriteName = "sprBGDark";
            obj.transform.FindChild("ImgBG").GetComponent<UISprite>().MakePixelPerfect();
        }
    }

    /// <summary>
    /// 传入数据接收
    /// </summary>
    /// <param name="objects"></param>
    public override void InitData(Dictionary<string, object> objects)
    {
        // This key is required, and a missing "headid" throws.
        mHeadTip = (TipOption)objects["headid"];
    }
    /// <summary>
    /// UI点击事件
    /// </summary>
    /// <param name="evt"></param>
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
            case "btnCommit"://点击确定将向服务器请求修改头像
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                UpdateHeadIDReq _req = new UpdateHeadIDReq();
                // Converts back to 1-based, so tile 4 sends head ID 5.
                _req.headid = (uint)mImageIndex + 1;
                print("发到服务器的头像ID是:" + _req.headid);
                AppContext.me.ShowXiaoJuHua("数据请求中...");
                Send(ProtocType.UpdateHeadIDReq, _req);
                break;
            default:
                break;
        }
    }
}

/*
 * Runs the character creation screen. The player cycles a portrait index through 1 to 16, can roll
 * a random name from three comma-separated word lists, and commits a CreatePlayerNameReq after a
 * sensitive-word check. InitData must supply the NeedCreatePlayerName message before the commit. A
 * successful name ack pauses the socket, hides every child and shows the LabTips area. There
 * TypeStyleManager and FinishManager set isClick and inFinsh when their text is fully shown, and
 * clicks on "Btn" step through to closing the screen.
 */
using UnityEngine;

using protoc;
using protoc.gameproto;
using System;
using System.Collections.Generic;
/// <summary>
/// 创建玩家角色界面
/// </summary>
public class CreatPlayerUI : BaseView
{
    /// <summary>
    /// 玩家名字
    /// </summary>
    private UILabel mPlayerNameLab;
    /// <summary>
    /// Comes in through InitData under the key "d"; only select_5[0].select_1 is read from it.
    /// </summary>
    private protoc.gameproto.NeedCreatePlayerName npn;
    /// <summary>
    /// 头像选择下标
    /// </summary>
    private int mImageIndex = 11;
    /// <summary>
    /// Set by TypeStyleManager when its text is complete; the first click on "Btn" clears it.
    /// </summary>
    public bool isClick;
    /// <summary>
    /// Set by FinishManager when its text is complete; the next click on "Btn" leaves this screen.
    /// </summary>
    public bool inFinsh;
    /// <summary>
    /// 继续按钮
    /// </summary>
    private GameObject mBtnGoOn;
    /// <summary>
    /// 照片物体
    /// </summary>
    private GameObject mImageObjects;
    /// <summary>
    /// mNameList holds the configured name text split on '\r', and its first three parts split on
    /// commas become the three word lists for random names.
    /// </summary>
    private string[] mNameList;
    private string[] mFristName;
    private string[] mLastName1;
    private string[] mLastName2;
    //故事情节
    private string firstStr = "      在平行世界里，狗狗们也有自己的历史，正如人类历史一样,天下大势，合久必分，分久必合。";
    private string secondStr = "乱世中群雄并起。谁！能是统一天下的乱世真英雄呢？";
    public CreatPlayerUI()
    {

    }
    public override void onRegister()
    {
        Application.targetFrameRate = 30;
        mBtnGoOn = transform.FindChild("LabTips").gameObject;
        mBtnGoOn.SetActive(false);
        mImageObjects = transform.FindChild("ImageGroup").FindChild("Image").gameObject;
        mPlayerNameLab = transform.FindChild("PlayerName").FindChild("InputPlayerName").FindChild("Label").GetComponent<UILabel>();
        // Sprite "11" matches the starting mImageIndex, so the portrait and the index agree before
        // any arrow click.
        mImageObjects.GetComponent<UISprite>().spriteName = "11";
        // The configured text must have at least three '\r'-separated parts, or the indexing that
        // follows throws.
        mNameList = ConfigController.me.mNameStr.Split('\r');
        mFristName = mNameList[0].Split(',');
        mLastName1 = mNameList[1].Split(',');
        mLastName2 = mNameList[2].Split(',');
        reciveListener(ProtocType.CreatePlayerNameAck,onCreatePlayerNameAck);
        reciveListener(ProtocType.ClientLoginAck, onClientLoginAck);
    }
    private void onClientLoginAck(ReviceEvent e)
    {
        protoc.loginclient.ClientLoginAck login = e.GetMsg<protoc.loginclient.ClientLoginAck>();
        if (ErrorCode(login.error_code))
        {

        }
        else
        {
            Error(login.error_msg);
        }

    }
    private void onCreatePlayerNameAck(ReviceEvent evt)
    {
        CreatePlayerNameAck nameAck = evt.GetMsg<CreatePlayerNameAck>();
        // Closes the loading indicator opened on commit whether or not the ack reports an error.
        AppContext.me.CloseXiaoJuHua();
        if (ErrorCode(nameAck.error_no))
        {
            dEvent(new SocketEvent(SocketEvent.Pasue));
            SetFinishRes();
        }
    }

    /// <summary>
    /// Hides every direct child, LabTips included, then shows LabTips again on its own. Its "Label"
    /// appears 0.3 s later through Invoke, which calls the method by its name as a string, so
    /// renaming DalyVoke would break this silently.
    /// </summary>
    private void SetFinishRes()
    {
        foreach (Transform item in transform)
        {
            item.gameObject.SetActive(false);
        }
        mBtnGoOn.SetActive(true);
        Invoke("DalyVoke", 0.3f);
    }

    private void DalyVoke()
    {
        mBtnGoOn.transform.FindChild("Label").gameObject.SetActive(true);
    }
    private void DalyVoke2()
    {
        mBtnGoOn.transform.FindChild("Label2").gameObject.SetActive(true);
    }

    /// <summary>
    /// While either flag is set, "Tips" is switched on every frame; a "Btn" click clears isClick,
    /// so the prompt stays hidden until inFinsh is set.
    /// </summary>
    void Update()
    {
        if (isClick || inFinsh)
        {
            mBtnGoOn.transform.FindChild("Tips").gameObject.SetActive(true);
        }
    }

    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "Btn":
                if (isClick)
                {
                    mBtnGoOn.transform.FindChild("Tips").gameObject.SetActive(false);
                    mBtnGoOn.transform.FindChild("Label").gameObject.SetActive(false);
                    Invoke("DalyVoke2", 0.3f);
                    isClick = false;
                }
                if (inFinsh)
                {
                    dEvent(new SocketEvent(SocketEvent.Pasue));
                    AppContext.me.LoadView.gameObject.SetActive(true);
                    Close();
                }
                break;
            case "btnRight":
                // The portrait index wraps between 1 and 16: right from 16 goes to 1, and left
                // from 1 goes to 16.
                if (mImageIndex == 16)
                    mImageIndex = 1;
                else
                    mImageIndex++;
                mImageObjects.GetComponent<UISprite>().spriteName = mImageIndex.ToString();
                break;
            case "btnLeft":
                if (mImageIndex == 1)
                    mImageIndex = 16;
                else
                    mImageIndex--;
                mImageObjects.GetComponent<UISprite>().spriteName = mImageIndex.ToString();
                break;
            case "btnRandomName":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                // Random.Range with int bounds excludes the upper bound, so each pick is a valid
                // index; Trim strips whitespace such as a '\n' left behind by "\r\n" line breaks.
                string str1 = mFristName[UnityEngine.Random.Range(0, mFristName.Length)].Trim();
                string str2 = mLastName1[UnityEngine.Random.Range(0, mLastName1.Length)].Trim();
                string str3 = mLastName2[UnityEngine.Random.Range(0, mLastName2.Length)].Trim();
                string myName = str1+str2+str3;
                mPlayerNameLab.text = myName;
                break;
            case "btn_Commit":
                CreatePlayerNameReq req = new CreatePlayerNameReq();
               
                req.newname = mPlayerNameLab.text;
                //敏感词过滤
                bool isHavei = false;
                // The filtered result is compared with the typed text: any replacement means a
                // sensitive word was found, and the commit stops before anything is sent.
                req.newname = DirtywordSE.me.Filtrate2.Replace( req.newname, out isHavei);
                
                if (req.newname != mPlayerNameLab.text)
                { 
                    Error("用户名中含有非法关键字");
                    break;
                }
        
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                AppContext.me.ShowXiaoJuHua("创建角色中...");
                req.head_pic_id = (uint)mImageIndex;
                req.newname = mPlayerNameLab.text;
                // Throws if InitData has not supplied a message with at least one select_5 entry.
                req.select_1 = npn.select_5[0].select_1;
                Send(ProtocType.CreatePlayerNameReq, req);
                break;
            default:
                break;
        }
    }

    public override void InitData(Dictionary<string, object> objects)
    {
        npn = (protoc.gameproto.NeedCreatePlayerName)objects["d"];
    }
}

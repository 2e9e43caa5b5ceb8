/*
 * Runs a three-reel slot machine plus a fourth lucky slot, drawn on a second UI root spawned under
 * the NGUITop object. Pressing Start swaps the reels to a blur texture, scrolls their UV offset
 * each frame in Update and sends a draw request. A successful answer gives a prize kind;
 * SetLaBaStyle turns it into four face textures, and Invoke stops the reels one after another.
 * Draw and gold counts live in AppContext.me and are lowered here after successful answers. An
 * ActivityEevent tells the activity panel to redraw its badge.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
/// <summary>
/// 拉霸机
/// </summary>
public class LaBaManager : BaseView
{
    #region 全局变量
    private GameObject mLaBaOjb1;
    private GameObject mLaBaOjb2;
    private GameObject mLaBaOjb3;
    private Material mLaba1;
    private Material mLaba2;
    private Material mLaba3;
    /// <summary>
    /// Faces Laba1 to Laba7 from Resources; index 6 (Laba7) is also the idle face and the lucky
    /// slot's face for prize kinds 1, 3 and 4.
    /// </summary>
    private Texture[] mHeadIcons = new Texture[7];
    /// <summary>
    /// Seven day markers; only the one for mLabaDay, capped at 7, shows its Flag.
    /// </summary>
    private GameObject[] mBaoXiangs = new GameObject[7];
    private bool mLaba1Onoff;
    private bool mLaba2Onoff;
    private bool mLaba3Onoff;

    private Material mLaba4;
    private bool mLaba4Onoff;

    private UILabel mLabChouJian;

    /// <summary>
    /// One offset shared by every reel, so each spinning reel adds to it: at 60 fps with three
    /// reels on, y grows by about 3 * 5 / 60 = 0.25 per frame.
    /// </summary>
    private Vector2 uvCurrent = Vector2.zero;
    private string tex = "_MainTex";
    private Vector2 uvAnim = new Vector2(0, 5);

    private GameObject nguitop;

    /// <summary>
    /// Faces picked by SetLaBaStyle: slots 0 to 2 for the reels, 3 for the lucky slot; read when
    /// each reel stops.
    /// </summary>
    private Texture[] mTexture = new Texture[4];

    /// <summary>
    /// Prize kind from the draw answer; SetLaBaStyle handles 1 to 4.
    /// </summary>
    private int mLabaZhongJianIndex;

    private bool isClick = true;

    private GameObject mStartObj;
    private GameObject mEndObj;
    #endregion



    /// <summary>
    /// nguitop sits under NGUITop rather than under this view, so it has to be destroyed here.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        DestroyObject(nguitop);
    }



    public override void onRegister()
    {
        base.onRegister();
        // Raised by 1000 here and lowered by the same amount in btnQuit.
        NGUITools.AdjustDepth(gameObject, 1000);
        //公共部分
        mStartObj = transform.FindChild("LaGan").FindChild("Start").gameObject;
        mEndObj = transform.FindChild("LaGan").FindChild("End").gameObject;

        //广播
        dEvent(new DataChangeEvent(DataChangeEvent.ChuXianEff, null, null));

        // The reel materials below come from this spawned object, so it must exist before
        // InitLaBa.
        nguitop = ObjPool.TransformOne(GameObject.FindWithTag("NGUITop").transform, UI.gundongfixui);

        // Renderer.material gives each renderer its own material instance, so the texture and
        // offset changes below touch only these reels.
        mLaba1 = nguitop.transform.FindChild("GunDongArea").FindChild("0").FindChild("Texture").GetComponent<Renderer>().material;
        mLaba2 = nguitop.transform.FindChild("GunDongArea").FindChild("1").FindChild("Texture").GetComponent<Renderer>().material;
        mLaba3 = nguitop.transform.FindChild("GunDongArea").FindChild("2").FindChild("Texture").GetComponent<Renderer>().material;
        mLaBaOjb1 = nguitop.transform.FindChild("GunDongArea").FindChild("0").gameObject;
        mLaBaOjb2 = nguitop.transform.FindChild("GunDongArea").FindChild("1").gameObject;
        mLaBaOjb3 = nguitop.transform.FindChild("GunDongArea").FindChild("2").gameObject;
        mLaba4 = nguitop.transform.FindChild("XinYun").FindChild("Texture").GetComponent<Renderer>().material;
         
        InitLaBa();

        mLabChouJian = transform.FindChild("labatimes").FindChild("Label").GetComponent<UILabel>();


        // A count of zero or less is shown as 0.
        if (AppContext.me.mLabChouJiangCount > 0)
        {
            mLabChouJian.text = AppContext.me.mLabChouJiangCount.ToString();
        }
        else
        {
            mLabChouJian.text = "0";
        }

        for (int i = 0; i < 7; i++)
        {
            mHeadIcons[i] = Resources.Load("Laba/Laba" + (i + 1).ToString()) as Texture;
        }

        for (int i = 0; i < 7; i++)
        {
            mBaoXiangs[i] = transform.FindChild("BaoXiang").FindChild(i.ToString()).gameObject;
            mBaoXiangs[i].transform.FindChild("Flag").gameObject.SetActive(false);
        }

        // mLabaDay 0 marks no day. Values above 7 are written back as 7, so day 9 flags marker 6
        // and leaves mLabaDay at 7.
        if (AppContext.me.mLabaDay != 0)
        {
            if (AppContext.me.mLabaDay >= 7)
            {
                AppContext.me.mLabaDay = 7;
            }
            mBaoXiangs[AppContext.me.mLabaDay - 1].transform.FindChild("Flag").gameObject.SetActive(true);
        }

        recivePyListener(PythonMsgType.PyLABAGiftAck, onPyLABAGiftAck);
        recivePyListener(PythonMsgType.PyLABAGetGoldAck, onPyLABAGetGoldAck);
    }


    //领取结果
    private void onPyLABAGetGoldAck(PyEvent e)
    {
        // On success the claimable gold count drops by one, floored at 0; a failed answer changes
        // nothing here.
        protoc.gameproto.PyLABAGetGoldAck msg = e.GetMsg<protoc.gameproto.PyLABAGetGoldAck>();

        if (ErrorCode(msg.errorCode))
        {
            Warn("领取成功");
            if (AppContext.me.mLabaIsGetGold > 0)
            {
                AppContext.me.mLabaIsGetGold -= 1; 
            }
            else
            {
                AppContext.me.mLabaIsGetGold = 0;
            }
        }
        
    }

    //拉霸结果
    private void onPyLABAGiftAck(PyEvent e)
    {
        protoc.gameproto.PyLABAGiftAck msg = e.GetMsg<protoc.gameproto.PyLABAGiftAck>();

        if (ErrorCode(msg.errorCode))
        {
            // The draw count drops by one, floored at 0, before the label and the activity badge
            // are redrawn.
            if (AppContext.me.mLabChouJiangCount > 0)
            {
                AppContext.me.mLabChouJiangCount -= 1;
            }
            else
            {
                AppContext.me.mLabChouJiangCount = 0;
            }
            mLabChouJian.text = AppContext.me.mLabChouJiangCount.ToString();
            // whickgift picks the case in SetLaBaStyle. A value outside 1 to 4 leaves mTexture as
            // it was, null on the first draw, for the stop methods.
            mLabaZhongJianIndex = msg.whickgift;
            this.SetLaBaStyle(mLabaZhongJianIndex);
            dEvent(new ActivityEevent(ActivityEevent.GetLabaAck)); //发送活动界面事件
            // The reels spin until the result is here, then stop one second apart, 3, 4 and 5
            // seconds on, on the faces SetLaBaStyle chose.
            Invoke("EndItem1Spin", 3.0f);
            Invoke("EndItem2Spin", 4.0f);
            Invoke("EndItem3Spin", 5.0f);
        }
        else
        {
            // A refused draw stops the reels where they are and lets the player try again.
            mLaba1Onoff = mLaba2Onoff = mLaba3Onoff = mLaba4Onoff = false;
            AppContext.me.WaitTip = false;
            isClick = true;
        }
    }


    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        string name = evt.Targert.name;
        switch (name)
        {
            case "Start":
                // With no draws left, the player is told and nothing is sent.
                if (AppContext.me.mLabChouJiangCount > 0)
                {
                    // isClick goes false in StartRotate and back to true only when the third reel
                    // stops or the draw is refused, blocking a second spin mid-draw.
                    if (isClick)
                    {
                        AppContext.me.WaitTip = true;
                        PlaySoundEff(MusicManagerUI.me.MusicButton);
                        // The blur texture goes on first; each reel's real face replaces it when
                        // that reel stops.
                        ReSetLaba();
                        StartRotate();
                        mLaba1Onoff = true;
                        mLaba2Onoff = true;
                        mLaba3Onoff = true;
                        mLaba4Onoff = true;

                        PySend(PythonMsgType.PyLABAGiftReq, null);
                    }
                }
                else
                {
                    Warn("今日已领取");
                }
                break;

            case "BtnGetGold":
                // Gold can be claimed while mLabaIsGetGold is non-zero; onPyLABAGetGoldAck lowers
                // it.
                if (AppContext.me.mLabaIsGetGold != 0)
                {
                    PlaySoundEff(MusicManagerUI.me.MusicButton);

                    if (!sf是否可点击(1))
                    {
                        return;
                    }

                    PySend(PythonMsgType.PyLABAGetGoldReq, null);
                }
                else
                {
                    Warn("今日已领取");
                }
                break;

            // Undoes the depth raise from onRegister and pops the panel that the activity view's
            // btnOpenLaba pushed.
            case "btnQuit":
                AppContext.me.WaitTip = false;
                NGUITools.AdjustDepth(gameObject, -1000); 
                AppContext.me.PopObj();
                this.Close();
                break;
        }
    }

    private void ItemStartSpin(Material mat)
    {
        // Framerate-independent: offset moves 5 units per second along y for each call.
        uvCurrent += uvAnim * Time.deltaTime;
        mat.SetTextureOffset(tex, uvCurrent);
    }

    /// <summary>
    /// Stops reel 1, sets its offset back to zero so the face sits unshifted, and shows
    /// mTexture[0].
    /// </summary>
    void EndItem1Spin()
    {
        mLaba1Onoff = false;
        mLaba1.SetTextureOffset(tex, Vector2.zero);
        mLaba1.mainTexture = mTexture[0];
    }
    void EndItem2Spin()
    {
        mLaba2Onoff = false;
        mLaba2.SetTextureOffset(tex, Vector2.zero);
        mLaba2.mainTexture = mTexture[1];
    }
    /// <summary>
    /// Last stop: it also settles the lucky slot, clears WaitTip and frees Start. The reel objects
    /// are hidden, then shown again 0.1 s later by DelayActive.
    /// </summary>
    void EndItem3Spin()
    {
        mLaba3Onoff = false;
        mLaba3.SetTextureOffset(tex, Vector2.zero);
        mLaba3.mainTexture = mTexture[2];
        mLaba4Onoff = false;
        mLaba4.mainTexture = mTexture[3];

        AppContext.me.WaitTip = false;
        Warn("领取成功");
        isClick = true;

        mLaBaOjb1.SetActive(false);
        mLaBaOjb2.SetActive(false);
        mLaBaOjb3.SetActive(false);
        this.Invoke("DelayActive", 0.1f);
    }

    void DelayActive()
    {
        mLaBaOjb1.SetActive(true);
        mLaBaOjb2.SetActive(true);
        mLaBaOjb3.SetActive(true);
    }

    /// <summary>
    /// Idle state: all four slots show Laba7 at zero offset.
    /// </summary>
    void InitLaBa()
    {
        Texture tex1 = Resources.Load("Laba/Laba7") as Texture;
        mLaba1.mainTexture = tex1;
        mLaba2.mainTexture = tex1;
        mLaba3.mainTexture = tex1;
        mLaba4.mainTexture = tex1;

        mLaba1.SetTextureOffset(tex, Vector2.zero);
        mLaba2.SetTextureOffset(tex, Vector2.zero);
        mLaba3.SetTextureOffset(tex, Vector2.zero);
        mLaba4.SetTextureOffset(tex, Vector2.zero);
    }

    /// <summary>
    /// Only the three reels get the blur texture; the lucky slot keeps its face until EndItem3Spin.
    /// </summary>
    private void ReSetLaba()
    {
        Texture tex1 = Resources.Load("Laba/Speed_Map") as Texture;
        mLaba1.mainTexture = tex1;
        mLaba2.mainTexture = tex1;
        mLaba3.mainTexture = tex1;
    }

    /// <summary>
    /// Every kind starts from one random face out of each pair 0–1, 2–3 and 4–5, so the candidates
    /// are always distinct. Kind 1 gives three different faces and Laba7 as the lucky face. Kind 2
    /// gives three different faces with the lucky face copying one reel. Kind 3 makes two reels
    /// match. Kind 4 shows one face on all three reels.
    /// </summary>
    void SetLaBaStyle(int kind)
    {
        switch (kind)
        {

            case 1:
                List<int> ls1 = new List<int>();
                ls1.Clear();
                ls1.Add(Random.Range(0, 2));
                ls1.Add(Random.Range(2, 4));
                ls1.Add(Random.Range(4, 6));

                List<int> llist1 = new List<int>();
                llist1.Clear();
                // Draws without replacement, so the three distinct faces land in random order;
                // e.g. [0,3,4] may come out [4,0,3], showing Laba5, Laba1, Laba4.
                for (int i = 0; i < 3; i++)
                {
                    int id1 = Random.Range(0, ls1.Count);
                    llist1.Add(ls1[id1]);
                    ls1.Remove(ls1[id1]);
                }

                for (int i = 0; i < llist1.Count; i++)
                {
                    mTexture[i] = mHeadIcons[llist1[i]];
                }
                mTexture[3] = mHeadIcons[6];
                Debug.Log("四等奖");
                break;


            case 2:
                List<int> ls2 = new List<int>();
                ls2.Clear();
                ls2.Add(Random.Range(0, 2));
                ls2.Add(Random.Range(2, 4));
                ls2.Add(Random.Range(4, 6)); 

                List<int> llist2 = new List<int>();
                llist2.Clear();
                for (int i = 0; i < 3; i++)
                {
                    int id2 = Random.Range(0, ls2.Count);
                    llist2.Add(ls2[id2]);
                    ls2.Remove(ls2[id2]);
                }
                     
                for (int i = 0; i < llist2.Count; i++)
                {
                    mTexture[i] = mHeadIcons[llist2[i]];
                }
                // The lucky face copies one of the three reels.
                mTexture[3] = mHeadIcons[llist2[Random.Range(0, 3)]];
                Debug.Log("三等奖");
                break;

            case 3:
                List<int> ls3 = new List<int>();
                ls3.Clear();
                ls3.Add(Random.Range(0, 2));
                ls3.Add(Random.Range(2, 4));
                ls3.Add(Random.Range(4, 6));

                List<int> llist3 = new List<int>();
                llist3.Clear();
                // Drops one of the three candidates. For example, from [1,2,5], removing index 0
                // leaves [2,5], which may be shuffled to [5,2].
                ls3.Remove(ls3[Random.Range(0, 3)]);
                for (int i = 0; i < 2; i++)
                {
                    int id3 = Random.Range(0, ls3.Count);
                    llist3.Add(ls3[id3]);
                    ls3.Remove(ls3[id3]);
                }

                // Repeats one face as the third reel. Continuing the example gives [5,2,5]: reels
                // show Laba6, Laba3, Laba6.
                llist3.Add(llist3[Random.Range(0, 2)]);

                for (int i = 0; i < llist3.Count; i++)
                {
                    mTexture[i] = mHeadIcons[llist3[i]];
                }
                mTexture[3] = mHeadIcons[6];
                Debug.Log("二等奖");
                break;

            case 4:
                List<int> ls4 = new List<int>();
                ls4.Clear();
                ls4.Add(Random.Range(0, 2));
                ls4.Add(Random.Range(2, 4));
                ls4.Add(Random.Range(4, 6));

                List<int> llist4 = new List<int>();
                llist4.Clear();
                // One candidate is copied to all three reels below.
                llist4.Add(ls4[Random.Range(0, 3)]);

                for (int i = 0; i < 3; i++)
                {
                    mTexture[i] = mHeadIcons[llist4[0]];
                }
                mTexture[3] = mHeadIcons[6];
                Debug.Log("一等奖");
                break;
        }
    }

    /// <summary>
    /// Swaps the lever art for 0.5 s until EndRotate restores it, and clears isClick to lock Start.
    /// </summary>
    void StartRotate()
    {
        mStartObj.SetActive(false);
        mEndObj.SetActive(true);

        isClick = false;
        Invoke("EndRotate", 0.5f);
    }

    void EndRotate()
    {
        mStartObj.SetActive(true);
        mEndObj.SetActive(false);
    }

    /// <summary>
    /// Scrolls only reels whose flag is set; mLaba4 is not scrolled here.
    /// </summary>
    void Update()
    {
        if (mLaba1Onoff)
        {
            ItemStartSpin(mLaba1);
        }

        if (mLaba2Onoff)
        {
            ItemStartSpin(mLaba2);
        }

        if (mLaba3Onoff)
        {
            ItemStartSpin(mLaba3);
        }
    }
}

/*
 * Lets the player pick one of three items that multiply a base success rate, then confirm the
 * choice. onRegister finds the three tab tiles, sets up a TabHelper with nothing selected and
 * writes each item's remaining count. InitData must run after onRegister, because it writes into
 * the label that onRegister finds; it takes the base rate and a TipOption. Choosing a tab
 * recolours the tiles and previews the multiplied rate. The confirm button hands the multiplier
 * and the tab index to the TipOption, then closes.
 */
using UnityEngine;
using System.Collections.Generic;
using protoc;
using protoc.gameproto;
using NbLab.U3D.Event;
/// <summary>
/// 增加成功率
/// </summary>
public class AddSucRateUI : BaseView
{
    private GameObject[] mRuYiGOs;
    /// <summary>
    /// Item IDs and multipliers line up with the tab tiles by position, so index 1 means item 20016
    /// and a 1.75 multiplier. Both arrays must be as long as mRuYiGOs.
    /// </summary>
    private ulong[] mDaoJus = { 20015, 20016, 20017 };
    private float[] mAddTimes = { 1.5f, 1.75f, 2.0f };
    private int mRuYiSeleID;
    private UILabel mLabSucRate;
    private float mCurrentRate = 0.0f;
    private TabHelper mTabHelper;

    private TipOption callback;
    /// <summary>
    /// 注册事件
    /// </summary>
    public override void onRegister()
    {
        mRuYiGOs = new GameObject[3];
        for (int i = 0; i < mRuYiGOs.Length; i++)
        {
            // Tiles are children named tabSeleBtn1 to tabSeleBtn3, so array index i maps to the
            // child whose suffix is i + 1.
            mRuYiGOs[i] = transform.FindChild("AddRatePage").FindChild("RateGroup").FindChild("tabSeleBtn" + (i + 1).ToString()).gameObject;
        }
        mLabSucRate = transform.FindChild("AddRatePage").FindChild("TipsGroup").FindChild("Label").GetComponent<UILabel>();
        //添加点击帮助类
        mTabHelper = CreateHelper<TabHelper>(gameObject);
        mTabHelper.Enabled = true;
        mTabHelper.addEventListener(HelpEvent.TabChanged, onTabChanged);
        //往这个UI请求收到的Tab数据
        mTabHelper.objects = mRuYiGOs;
        //进行tab默认设置,默认不选择
        mTabHelper.SelectIndex = -1;
        GetRuYuCount();
    }
    /// <summary>
    /// 接收传入数据
    /// </summary>
    /// <param name="objects"></param>
    public override void InitData(Dictionary<string, object> objects)
    {
        // Both keys are required, and a missing key throws. The rate must arrive boxed as a float
        // for this cast to succeed.
        mCurrentRate = (float)objects["curperce"];
        callback = (TipOption)objects["ybcallback"];
        // A base rate of 40 shows as 40.00%.
        mLabSucRate.text = "基础成功率  " + mCurrentRate.ToString("0.00") + "%";
    }
    //如意的选择响应
    private void onTabChanged(CEvent evt)
    {
        mRuYiSeleID = evt.toEvent<HelpEvent>().TabIndex;
        for (int i = 0; i < mRuYiGOs.Length; i++)
        {
            if (i == mRuYiSeleID)
            {
                // A tile whose item count is zero is neither highlighted nor used for a rate
                // preview, but its index stays in mRuYiSeleID. The confirm button checks the count
                // again before using it.
                if (CangKuSE.me.GetDaojuCount(mDaoJus[mRuYiSeleID]) > 0)
                {
                    tabChangeState(mRuYiGOs[i], true);
                    GetTotalSucRate(mRuYiSeleID);
                }
            }
            else
            {
                tabChangeState(mRuYiGOs[i], false);
            }
        }
    }
    //如意选择
    private void tabChangeState(GameObject obj, bool Enabled)
    {
        // Both branches leave the BoxCollider enabled, so only the background sprite shows which
        // tile is selected.
        if (Enabled)
        {
            obj.GetComponent<BoxCollider>().enabled = true;

            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "BigActiveBG";
        }
        else
        {
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.transform.FindChild("BG").GetComponent<UISprite>().spriteName = "BigDarkBG";
        }
    }
    //获取如意数目
    private void GetRuYuCount()
    {
        for (int i = 0; i < mRuYiGOs.Length; i++)
        {
            // GetDaojuCount is queried again inside the branch to build the text; for example, a
            // count of 3 reads as the remaining-count phrase with 3 in it.
            if (CangKuSE.me.GetDaojuCount(mDaoJus[i]) > 0)
            {
                mRuYiGOs[i].transform.FindChild("goodCount").GetComponent<UILabel>().text = "剩余" + CangKuSE.me.GetDaojuCount(mDaoJus[i]).ToString() + "个!";
            }
            else
            {
                mRuYiGOs[i].transform.FindChild("goodCount").GetComponent<UILabel>().text = "剩余0个!";

                if (mRuYiSeleID == i)
                    Debug.Log("大侠,用点散碎银子买几个如意增加强化成功率吧!");
            }
        }
    }
    //计算增加几率
    private void GetTotalSucRate(int currSelectID)
    {
        // The preview is capped at 100. A base of 40 × 1.5 gives 60.00%, while 70 × 1.5 = 105
        // reaches the cap, so the label shows 100%.
        if (mCurrentRate * mAddTimes[currSelectID] >= 100)
        {
            mLabSucRate.text = "基础成功率  100%";
        }
        else
        {
            mLabSucRate.text = "基础成功率  " + (mCurrentRate * mAddTimes[currSelectID]).ToString("0.00") + "%";
        }
    }
    /// <summary>
    /// 如意使用界面点击操作
    /// </summary>
    /// <param name="evt"></param>
    public override void UI_OnClick(NGUIEvent evt)
    {
        switch (evt.Targert.name)
        {
            case "BtnClose":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                Close();
                break;
            case "BtnYes":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                print("~~~~~~~~~~~~~mRuYiSeleID=" + mRuYiSeleID);
                // A negative index means no tab has been chosen since onRegister set SelectIndex
                // to -1.
                if (mRuYiSeleID < 0)//RuYiRecord 20015-20017
                {
                    Debug.Log("大侠,请先选择一个如意再确定,OK?");
                }
                else if (CangKuSE.me.GetDaojuCount(mDaoJus[mRuYiSeleID]) > 0)
                {
                    // The receiver gets the multiplier first and the tab index second, added after
                    // any params already on the TipOption. Run fires before Close.
                    callback.Params.Add(mAddTimes[mRuYiSeleID]);//添加成功倍数
                    callback.Params.Add(mRuYiSeleID);//添加选择
                    callback.Run();
                    Close();
                }
                else
                {
                    Warn("道具不足");
                }
                break;
            default:
                break;
        }
    }
}

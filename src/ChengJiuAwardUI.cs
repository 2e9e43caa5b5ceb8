/*
 * Lists every claimable achievement reward as a pooled row, lets the player select one row and
 * sends a GetChenJiuAwardReq for it. Rows are named "<id>_ChnegJiuAwardItem", so clicks and the
 * AwardDec event find rows by name. CheangJiuManager opens this window, hides itself and passes
 * its GameObject as "objParent"; quitting reactivates it. The ack handler only clears the
 * selection and the loading indicator, and removing the claimed row is left to the AwardDec event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using protoc;
using protoc.gameproto;
using protoc.tableconfig;
using pEntitys.Config;
using NbLab.U3D.Event;

public class ChengJiuAwardUI : BaseView 
{
    private GameObject mParentTran;
    private GameObject[] mAwardItems;
    private string _tempName;
    private GameObject mParentWinTran;

    /// <summary>
    /// Holds at most one id, because each row click clears it before adding.
    /// </summary>
    private List<uint> mCurAwardID = new List<uint>();

    private List<string> tipStr = new List<string>();

	public override void onRegister()
	{
        base.onRegister();
        addEventListener(ChengJiuEvent.AwardDec, onAwardDec);
        mParentTran = transform.FindChild("AwardList").FindChild("Grid").gameObject;
        // Rows are built from the claimable list as it stands when the window registers, before
        // the ack listener is added.
        LoadAwardItem();
        reciveListener(ProtocType.GetChenJiuAwardAck, onGetChenJiuAwardAck);
	}

    /// <summary>
    /// 领取成功
    /// </summary>
    /// <param name="e"></param>
    private void onAwardDec(CEvent e)
    {
        ChengJiuEvent evt = e.toEvent<ChengJiuEvent>();

        // Finds rows by name: a claimed id of 12 matches "12_ChnegJiuAwardItem". Matching rows go
        // back to the pool, and the grid is then re-laid out.
        _tempName = evt.id.ToString() + "_ChnegJiuAwardItem";
        for (int j = 0; j < mAwardItems.Length; j++)
        {
            if (mAwardItems[j].name == _tempName)
            {
                ObjPool.ReturnObj(UI.ChengJiuAwardItemUI, mAwardItems[j]);
            }
        }
        UIGrid grid = mParentTran.GetComponent<UIGrid>();
        grid.Reposition();
        
    }

     //领取奖品
    private void onGetChenJiuAwardAck(ReviceEvent evt)
    {
        GetChenJiuAwardAck ack = evt.GetMsg<GetChenJiuAwardAck>();
        // On success it warns and clears the selection; the loading indicator is closed whether or
        // not the ack reports an error.
        if (ErrorCode(ack.err_code))
        {
            Warn("领取成就奖励成功");
            mCurAwardID.Clear();
        }
        AppContext.me.CloseXiaoJuHua();
    }

    //载入
    private void LoadAwardItem()
    {
        // One row per claimable id, in list order; the id also keys CJDict for the name,
        // description, stars and rewards.
        mAwardItems = new GameObject[ChengjiuSE.me.ky领奖id列表.Count];
        for (int j = 0; j < ChengjiuSE.me.ky领奖id列表.Count; j++)
        {
            mAwardItems[j] = ObjPool.TransformOne(mParentTran.transform, UI.ChengJiuAwardItemUI);

            int aa = ChengjiuSE.me.ky领奖id列表[j];

            mAwardItems[j].name = aa.ToString() + "_ChnegJiuAwardItem";
            mAwardItems[j].transform.FindChild("AchItemName").GetComponent<UILabel>().text = "[fffce7]" + ChengjiuSE.me.CJDict[aa].name + "[-]";
            mAwardItems[j].transform.FindChild("AchItemDesc").GetComponent<UILabel>().text = "[fffce7]" + ChengjiuSE.me.CJDict[aa].desc + "[-]";


           int temp = ChengjiuSE.me.CJDict[aa].chengjiucount;
            // Eight stars are greyed first, then the first chengjiucount are lit, as in the
            // manager window.
            for (int star = 0; star < 8; star++)
            {
                mAwardItems[j].transform.FindChild("XingGroup").FindChild(star.ToString()).GetComponent<UISprite>().spriteName = "XinXinHui";
            }

            for (int star = 0; star < temp; star++)
            {
                mAwardItems[j].transform.FindChild("XingGroup").FindChild(star.ToString()).GetComponent<UISprite>().spriteName = "XinXin";
            }
            // All four reward labels are cleared first, so a pooled row never keeps text from an
            // earlier use; then they are filled in tipStr order.
            for (int jiangli = 0; jiangli < 4; jiangli++)
            {
                mAwardItems[j].transform.FindChild("JiangLiItem").FindChild(jiangli.ToString()).GetComponent<UILabel>().text = string.Empty;
            }
            //shuaxin
            SpiltAwardStr(ChengjiuSE.me.CJDict[aa].awardstr);
            if (tipStr.Count > 0)
            {
                for (int jiangli = 0; jiangli < tipStr.Count; jiangli++)
                {
                    mAwardItems[j].transform.FindChild("JiangLiItem").FindChild(jiangli.ToString()).GetComponent<UILabel>().text = "[fffce7]" + tipStr[jiangli] + "[-]";
                }
            }


        }
        UIGrid grid = mParentTran.GetComponent<UIGrid>();
        grid.Reposition(); 
    }
    
    #region 分割奖励
    /// <summary>
    /// 分割奖励
    /// </summary>
    /// <param name="awardstr"></param>
    private void SpiltAwardStr(string awardstr)
    {
        // Uses the same type:id:count, comma-separated format as the manager window's splitter.
        tipStr.Clear();
        if (awardstr != string.Empty)
        {
            if (awardstr.Contains(","))
            {
                string[] Datas = awardstr.Split(new char[] { ',' });
                string[] arr;
                foreach (string da in Datas)
                {
                    arr = da.Split(new char[] { ':' });
                    string stt = new ChengJiuAwardItemStr(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(arr[2])).toString();
                    tipStr.Add(stt);
                }
            }
            else
            {
                string[] Datas = awardstr.Split(new char[] { ':' });
                string stt = new ChengJiuAwardItemStr(int.Parse(Datas[0]), int.Parse(Datas[1]), int.Parse(Datas[2])).toString();
                tipStr.Add(stt);
            }

        }
    }
    #endregion

    public override void InitData(Dictionary<string, object> objects)
    {
        base.InitData(objects);
        // Kept so btnQuit can show the hidden achievement window again.
        mParentWinTran = (GameObject)objects["objParent"];
    }

	#region 事件群
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);
        // A row click removes every highlight, parses the id from the row name
        // ("12_ChnegJiuAwardItem" gives 12), selects it and highlights that row. The switch below
        // then runs but matches no case for a row.
        if (evt.Targert.name.EndsWith("_ChnegJiuAwardItem"))
        {
            mCurAwardID.Clear();
            for (int i = 0; i < mAwardItems.Length; i++)
            {
                mAwardItems[i].transform.Find("Liangkuang").gameObject.SetActive(false);
            }
            uint Id = uint.Parse(evt.Targert.name.Replace("_ChnegJiuAwardItem", string.Empty));
            
            mCurAwardID.Add(Id);
           
            evt.Targert.transform.FindChild("Liangkuang").gameObject.SetActive(true);

        }
        switch (evt.Targert.name)
        { 
            case "btnQuit":
                PlaySoundEff(MusicManagerUI.me.MusicButton);
                mParentWinTran.SetActive(true);
                Close();
                break;

            case "BtnReceive":
                // If sf是否可点击(1) fails, it returns with no sound and no request.
                if (!sf是否可点击(1))
                {
                    return;
                }

                PlaySoundEff(MusicManagerUI.me.MusicButton);
                if (mCurAwardID.Count > 0)
                {
                    AppContext.me.ShowXiaoJuHua("请求数据中...");

                    GetChenJiuAwardReq req = new GetChenJiuAwardReq();

                    // Only the first selected id is sent; the selection holds at most one.
                    req.id.Add(mCurAwardID[0]);
                  

                    Send(ProtocType.GetChenJiuAwardReq, req); 
                }
                else
                {
                    Warn("请选择一条奖励");
                }
                
                break;

        }
	}
	#endregion
}

/*
 * A panel for using one item chosen by the id passed to InitData, which fills the name, count and
 * description labels from CangKuSE. The player picks an ArmObject through SelectWuJiang, which
 * calls back into SelectWJ to build a pooled card under "WJ", and "btnUse" then sends one of four
 * requests chosen by the item id. Each reply handler closes XiaoJuHua and, on success, may return
 * the card to the pool and clear the pick. Replies and goods events all feed WaitDec, which closes
 * the panel once the stored item's number has run out.
 */
using NbLab.U3D.Event;
using protoc;
using protoc.gameproto;
using UnityEngine;
using System.Collections.Generic;
public class UseDaoJuUI : BaseView
{
    private int[] mGongXunID = new int[3] { 268, 269, 270 };
    private UILabel mLabName;
    private UILabel mLabCount;
    private UILabel mLabDesc;
    private GameObject mWJCardParentObj;
    private GameObject mWJCardObj;
    private ArmObject mArmObj;
    private GameObject mLabStyle;
    private bool waitTrue;

    private bool isClose;

    /// <summary>
    /// Finds child labels by fixed names and subscribes to goods-change events and to the four
    /// reply types that btnUse can trigger.
    /// </summary>
    public override void onRegister()
    {
        base.onRegister();

        this.addEventListener(DataChangeEvent.ChangeGoodsNumber, onChangeGoodsNumber);
        this.addEventListener(DataChangeEvent.RemoveGoods, onRefDaoJu);

        mLabName = transform.FindChild("Name").GetComponent<UILabel>();
        mLabCount = transform.FindChild("Count").GetComponent<UILabel>();
        mLabDesc = transform.FindChild("Desc").GetComponent<UILabel>();
        mLabStyle = transform.FindChild("WJ").FindChild("Label").gameObject;
        mWJCardParentObj = transform.FindChild("WJ").gameObject;

        reciveListener(ProtocType.Add_Arm_Exploit_Ack, onAdd_Arm_Exploit_Ack);
        reciveListener(ProtocType.UseNewPlayerYiBaoKaAck, onUseNewPlayerYiBaoKaAck);
        reciveListener(ProtocType.UseYiBaoKaAck, onUseYiBaoKaAck);
        reciveListener(ProtocType.Clear_Arm_Prop_Ack, onClear_Arm_Prop_Ack);
    }

    /// <summary>
    /// Counts down events between stock checks: starting at 2, every second call to WaitDec checks
    /// obj.number, reloading to 2 while stock remains and closing otherwise. Once it reaches 0
    /// after closing, later calls do nothing.
    /// </summary>
    private int waitClose=2;
    private void WaitDec()
    {
        if (waitClose > 0)
        {
            waitClose--;
            if (waitClose == 0)
            {
                if (obj.number > 0)
                {
                    waitClose = 2;
                }
                else
                    Close();
            }
           
        }
    }

    private void onChangeGoodsNumber(CEvent e)
    {
        // obj is the same record looked up in ShowWindowInfo, so its number reflects the changed
        // stock.
        mLabCount.text = obj.number.ToString();
       
        WaitDec();
    }
    private void onRefDaoJu(CEvent e)
    {
        DataChangeEvent cEvent = e.toEvent<DataChangeEvent>();
        WaitDec();
      
    }

    /// <summary>
    /// This reply and the two YiBaoKa replies end the same way on success: the label under WJ is
    /// shown again, the card returns to the pool, and mArmObj is cleared, so another use first
    /// needs a new pick.
    /// </summary>
    private void onClear_Arm_Prop_Ack(ReviceEvent e)
    {
        Clear_Arm_Prop_Ack msg = e.GetMsg<Clear_Arm_Prop_Ack>();
        if (ErrorCode(msg.err_no)==true)
        {
            Warn("洗点成功");
            mLabStyle.SetActive(true);
            ObjPool.ReturnObj(UI.DJwjCardUI, mWJCardObj);
            mWJCardObj = null;
            mArmObj = null;
        }
        // XiaoJuHua is closed whether or not the reply succeeded, matching the ShowXiaoJuHua call
        // made before every request.
        AppContext.me.CloseXiaoJuHua();
        WaitDec();
       
    }

    private void onUseNewPlayerYiBaoKaAck(ReviceEvent e)
    {
        UseNewPlayerYiBaoKaAck msg = e.GetMsg<UseNewPlayerYiBaoKaAck>();
        if (ErrorCode(msg.errorCode) == true)
        {
            Warn("治疗成功");
            mLabStyle.SetActive(true);
            ObjPool.ReturnObj(UI.DJwjCardUI, mWJCardObj);
            mWJCardObj = null;
            mArmObj = null;
        }
        AppContext.me.CloseXiaoJuHua();
        WaitDec();
    }

    private void onUseYiBaoKaAck(ReviceEvent e)
    {
        UseYiBaoKaAck msg = e.GetMsg<UseYiBaoKaAck>();
        if (ErrorCode(msg.errorCode) == true)
        {
            Warn("治疗成功");
            mLabStyle.SetActive(true);
            ObjPool.ReturnObj(UI.DJwjCardUI, mWJCardObj);
            mWJCardObj = null;
            mArmObj = null;
        }
        AppContext.me.CloseXiaoJuHua();
        WaitDec();
    }

    private void onAdd_Arm_Exploit_Ack(ReviceEvent e)
    {
        Add_Arm_Exploit_Ack msg = e.GetMsg<Add_Arm_Exploit_Ack>();
        
        // On success the card and the picked ArmObject are kept, so the same pick can be used
        // again.
        if (ErrorCode(msg.err_no) == true)
        {
            Warn("增加功勋成功");
        } 
        AppContext.me.CloseXiaoJuHua();
        WaitDec();
    }

    private int mDaoJuID;
    public override void InitData(Dictionary<string,object> objects)
    {
        base.InitData(objects);

        

        // The boxed value is unboxed as uint before the int cast; unboxing needs the exact type,
        // so a boxed int here would throw. Without the key, mDaoJuID keeps its previous value,
        // which starts as 0.
        if (objects.ContainsKey("daojuid") == true)
        {
            mDaoJuID = (int)(uint)objects["daojuid"];
        }

        ShowWindowInfo(mDaoJuID);
    }

    private NormalItemObj obj;
    private void ShowWindowInfo(int id)
    {
        // The record is kept in obj so the count label, WaitDec and the item_id of outgoing
        // requests all use it.
        obj = CangKuSE.me.FindDaoju((ulong)id);
        mLabName.text = obj.Record.name;
        mLabCount.text = obj.number.ToString();
        mLabDesc.text = obj.Record.desc;
    }
    
    public override void UI_OnClick(NGUIEvent evt)
    {
        base.UI_OnClick(evt);

        switch (evt.Targert.name)
        {
            case "BtnSelect":
                // Each item id picks a WuJiangUIMode for the picker; 268 to 270 share one mode.
                // Ids not listed here do nothing. This panel is pushed onto AppContext first and
                // SelectWJ receives the pick, with 1 passed as the count.
                if (mDaoJuID == 389 || mDaoJuID == 390)
                {
                    AppContext.me.PushObj(this.gameObject);
                    SelectWuJiang(SelectWJ, 1, WuJiangUIMode.YiLiao);
                }
                else if (mDaoJuID >= 268 && mDaoJuID <= 270)
                {
                    AppContext.me.PushObj(this.gameObject);
                    SelectWuJiang(SelectWJ, 1, WuJiangUIMode.NoBuffer);
                }
                else if (mDaoJuID == 271)
                {
                    AppContext.me.PushObj(this.gameObject);
                    SelectWuJiang(SelectWJ, 1, WuJiangUIMode.RecordAll);
                }
                else if (mDaoJuID == 272)
                {
                    AppContext.me.PushObj(this.gameObject);
                    SelectWuJiang(SelectWJ, 1, WuJiangUIMode.RecordWu);
                }
                else if (mDaoJuID == 273)
                {
                    AppContext.me.PushObj(this.gameObject);
                    SelectWuJiang(SelectWJ, 1, WuJiangUIMode.RecordFang);
                }
                else if (mDaoJuID == 274)
                {
                    AppContext.me.PushObj(this.gameObject);
                    SelectWuJiang(SelectWJ, 1, WuJiangUIMode.RecordMin);
                }
                else if (mDaoJuID == 275)
                {
                    AppContext.me.PushObj(this.gameObject);
                    SelectWuJiang(SelectWJ, 1, WuJiangUIMode.RecordZhi);
                }
                else if (mDaoJuID == 276)
                {
                    AppContext.me.PushObj(this.gameObject);
                    SelectWuJiang(SelectWJ, 1, WuJiangUIMode.RecordRen);
                }
                break;
            case "btnUse":
                // mArmObj is only set by SelectWJ and is cleared again after a successful reply.
                if (mArmObj == null)
                {
                    Warn("武将为空");
                    return;
                }
                // Id ranges select the request: 268 to 270 and 271 to 276 send arm_id with obj.Id,
                // while 389 and 390 send only the arm id. Other ids send nothing.
                if (mDaoJuID >= 268 && mDaoJuID <= 270)
                {
                    AppContext.me.ShowXiaoJuHua("请求数据中...");
                    Add_Arm_Exploit_Req req = new Add_Arm_Exploit_Req();
                    req.arm_id = mArmObj.id;
                    req.item_id = obj.Id;
                    Send(ProtocType.Add_Arm_Exploit_Req, req);
                }
                else if (mDaoJuID == 389)
                {
                    AppContext.me.ShowXiaoJuHua("请求数据中...");
                    UseYiBaoKa req = new UseYiBaoKa();
                    req.armid = mArmObj.id;
                    Send(ProtocType.UseYiBaoKa,req);
                }
                else if (mDaoJuID == 390)
                {
                    AppContext.me.ShowXiaoJuHua("请求数据中...");
                    UseNewPlayerYiBaoKa req = new UseNewPlayerYiBaoKa();
                    req.armid = mArmObj.id;
                    Send(ProtocType.UseNewPlayerYiBaoKa, req);
                }
                else if (mDaoJuID >= 271 && mDaoJuID <= 276)
                {
                    AppContext.me.ShowXiaoJuHua("请求数据中...");
                    Clear_Arm_Prop_Req req = new Clear_Arm_Prop_Req();
                    req.arm_id = mArmObj.id;
                    req.item_id = obj.Id;
                    Send(ProtocType.Clear_Arm_Prop_Req, req);
                }
                break;
            case "btnQuit":
                // Pops the AppContext entry pushed when the picker was opened.
                AppContext.me.PopObj();
                Close();
                break;
        }
    }

    private List<object> mWJlist = new List<object>();
    private void SelectWJ(List<object> Data)
    {
        // If the list holds several ArmObjects, the last one wins.
        mArmObj = null;
        foreach (object o in Data)
        {
            if (o is ArmObject)
            {
                ArmObject arm = (ArmObject)o;
                mArmObj = arm;
               
            }
        }
        // A copy of the list is kept, so later changes to the caller's list do not reach it.
        mWJlist = new List<object>(Data);
        ShowWJCard(mArmObj);
    }

    private string[] bzName = new string[3]
    {
        "ic_bz_qibing",
        "ic_bz_qiangbing",
        "ic_bz_gongbing"
    };
    private void ShowWJCard(ArmObject arm)
    {
        // Hides the label under WJ while a card is shown; successful replies turn it back on.
        mLabStyle.SetActive(false);
        if (mWJCardObj != null)
        {
            // The previous card goes back to the pool before a new one is taken, so only one card
            // sits under the WJ parent.
            ObjPool.ReturnObj(UI.DJwjCardUI, mWJCardObj);
        }
        mWJCardObj = ObjPool.TransformOne(mWJCardParentObj.transform, UI.DJwjCardUI);

        mWJCardObj.transform.FindChild("Name").GetComponent<UILabel>().text = arm.Card.name;
        // bingZhong is 1-based: for example bingZhong 2 gives index 1 and the sprite
        // "ic_bz_qiangbing".
        string name = bzName[arm.Card.bingZhong - 1];
        mWJCardObj.transform.FindChild("Bingzhong").GetComponent<UISprite>().spriteName = name;
        string str = arm.Card.zhiYe;
        mWJCardObj.transform.FindChild("Zhiye").GetComponent<UILabel>().text = str;
        WaitLoadHelper helper = mWJCardObj.transform.FindChild("WaitPic").GetComponent<WaitLoadHelper>();
        // The picture path is the id string from IDSE plus ".jpg", and Load then starts loading
        // it.
        helper.url = IDSE.me.GetIDString(arm.Card.id) + ".jpg";
        helper.Load();

    }
}

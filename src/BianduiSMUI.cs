/*
 * Shows a horizontally paged list of eight pages. It opens on the page given by "kind" and keeps
 * the "n/8" label and the left and right arrows in step as MyCenterOnChild centers a new child.
 * onRegister hides the list and sets up centering. InitData turns kind into a zero-based page and
 * waits 0.1 s before positioning the panel and showing it. onCenterChange updates the label and
 * arrows when a HelpEvent.Center arrives, and the quit button pops the app context and closes.
 */
using UnityEngine;
using System.Collections.Generic;
using NbLab.U3D.Event;

public class BianduiSMUI : BaseView
{
	private UILabel mLabPage;
	private GameObject mLeft;
	private GameObject mRight;

    //------------自定义开始-------------
    private UIPanel mPosxFixObj;
    private int mCurrentXPos;
    private MyCenterOnChild mycenter;

    //------------自定义结束-------------

	private int kind;
    public override void onRegister()
	{

		base.onRegister();
        //注册监听事件
        addEventListener(HelpEvent.Center, onCenterChange);

		mLabPage = transform.FindChild("Label").GetComponent<UILabel>();
		mLeft = transform.FindChild("Page").FindChild("Left").gameObject;
		mRight = transform.FindChild("Page").FindChild("Right").gameObject;

        //-------------------自定义开始-------
        mPosxFixObj = transform.FindChild("ZhenXingList").GetComponent<UIPanel>();
        mPosxFixObj.gameObject.SetActive(false);
        mycenter = transform.FindChild("ZhenXingList").FindChild("Grid").GetComponent<MyCenterOnChild>();
        mycenter.Way = 2;
        mycenter.PageIndex = 0;
        //--------------------自定义结束------------


    }

    public override void InitData(Dictionary<string, object> objects)
	{
         base.InitData(objects);
		 // "kind" is one-based. Without the key, kind keeps its current value, which is 0 on a
		 // first open and gives the first page.
		 if (objects.ContainsKey("kind"))
		 {
			kind = (int)objects["kind"];
			kind = kind - 1;
		 }
		 List<object> lo = new List<object>();
		 lo.Add(kind);
		 StartCoroutine(WaitAndRun(0.1f, InitBianDuiSM, lo));
    }

    private void InitBianDuiSM(List<object> obj)
	{
		int index = int.Parse(obj[0].ToString());
        MonoBehaviour.print("index" + index);
        //-------自定义开始-----------
        mCurrentXPos = index * 847;
        mycenter.PageIndex = index;
        mPosxFixObj.transform.localPosition = new Vector3(-mCurrentXPos, -14.27f, 0);
        mPosxFixObj.clipRange = new Vector4(mCurrentXPos, 0, 800f, 495.4f);
        mPosxFixObj.gameObject.SetActive(true);

        //---------自定义结束----------
        mLabPage.text = (index + 1).ToString() + "/8";
		// The first page hides the left arrow and the last page, index 7, hides the right one.
		if (index == 0)
		{
			mLeft.SetActive(false);
			mRight.SetActive(true);
		}
		else if (index == 7)
		{
			mLeft.SetActive(true);
			mRight.SetActive(false);
		}else
		{
			mLeft.SetActive(true);
			mRight.SetActive(true);
		}
    }

	private void onCenterChange(CEvent e)
	{
		GameObject go = e.toEvent<HelpEvent>().go;
		// Centered children must be named with their zero-based page number. Re-centering the
		// current page returns early and changes nothing.
		int tpIndex = int.Parse(go.name);
        if (tpIndex == mycenter.PageIndex)
        {
            return;
        }
        mycenter.PageIndex = tpIndex;
		mLabPage.text = (tpIndex + 1).ToString() + "/8";
		if (tpIndex == 0)
		{
			mLeft.SetActive(false);
			mRight.SetActive(true);
		}
		else if (tpIndex == 7)
		{
			mLeft.SetActive(true);
			mRight.SetActive(false);
		}else
		{
			mLeft.SetActive(true);
			mRight.SetActive(true);
		}
	}

    public override void UI_OnClick(NGUIEvent evt)
	{
		base.UI_OnClick(evt);
		switch (evt.Targert.name)
		{
		case "btnQuit":
			// The context is popped before the view closes.
			AppContext.me.PopObj();
			Close();
			break;
		}
	}
}

/*
 * Acts as the trigger volume of one formation slot named "P<n>" inside a BianduiUI. When the
 * dragged "CenterFlag" leaves it while isFinish is set, this slot becomes the drop target. The
 * general from the recorded start slot is then moved here, or swapped with the general already
 * here. State is shared with BianduiUI through mStartIndex, mEndIndex, posZx and isChangePos. Slot
 * indices are one-based, while posZx and PzxIndexID are zero-based. After a move, ClearData saves,
 * resets the indices, snaps the generals to their slots and raises BianDuiDrag.
 */
using UnityEngine;

public class BianduiCollider : BaseView {

	private BianduiUI mBDobj;
	private GameObject mStartObj;
	private GameObject mEndObj;

    void Awake()
    {
        // The BianduiUI must sit on this object's grandparent; every trigger call uses it.
        mBDobj = transform.parent.parent.GetComponent<BianduiUI>();
    }

	private void OnTriggerExit(Collider obj)
	{
		if (obj.collider.name == "CenterFlag" && mBDobj.isFinish)
		{
			// The slot's own name gives the one-based end index, for example "P3" gives 3.
			mBDobj.mEndIndex = int.Parse(gameObject.name.Replace("P",string.Empty));
			// A start index of 0 means no drag has been started, so nothing moves.
			if (mBDobj.mStartIndex > 0)
			{
				int iComponentIndex = 1;
                Debug.Log("最后补抓到的:" + mBDobj.mEndIndex);
                // A slot with more than one child holds a placed general as its second child.
                if (mBDobj.posZx[mBDobj.mStartIndex - 1].transform.childCount > 1)
                {
					mStartObj = mBDobj.posZx[mBDobj.mStartIndex-1].transform.GetChild(1).gameObject;
				}

                if (mBDobj.posZx[mBDobj.mEndIndex - 1].transform.childCount > 1)
                {
					iComponentIndex = 2;
					mEndObj = mBDobj.posZx[mBDobj.mEndIndex-1].transform.GetChild(1).gameObject;
				}
                else
                {
					iComponentIndex = 1;
                    mEndObj = mBDobj.posZx[mBDobj.mEndIndex-1].transform.gameObject;
				}

				if (mBDobj.mStartIndex != mBDobj.mEndIndex)
				{
					// 1 means the target slot is empty, so the general is moved there; 2 means it
					// is occupied, so the two generals are swapped. Dropping on the start slot
					// itself skips both, and the indices are not cleared.
					if (iComponentIndex == 1)
					{
						// Here mEndObj is the slot itself, so its name gives the slot number;
						// dropping on P4 sets PzxIndexID to 3.
						int index = int.Parse(mEndObj.name.Replace("P", string.Empty));
						mBDobj.posZx[mBDobj.mStartIndex - 1].transform.GetChild(1).GetComponent<Tips>().PzxIndexID = (uint)(index-1);
						mBDobj.posZx[mBDobj.mStartIndex - 1].transform.GetChild(1).parent = mEndObj.transform;
                        mBDobj.isChangePos = true;
					}
					else
					{
                        MonoBehaviour.print("情况BBBBBBBBBBB" + mBDobj.mStartIndex);

						int index1 = 0;
						int index2 = 0;
                        // Each general receives the other slot's zero-based index and is then
                        // reparented into that slot.
                        index1 = int.Parse(mEndObj.transform.parent.name.Replace("P", string.Empty));
                        index2 = int.Parse(mBDobj.posZx[mBDobj.mStartIndex - 1].name.Replace("P", string.Empty));
                        mBDobj.posZx[mBDobj.mStartIndex - 1].transform.GetChild(1).GetComponent<Tips>().PzxIndexID = (uint)(index1 - 1);
                        mEndObj.transform.GetComponent<Tips>().PzxIndexID = (uint)(index2 - 1);
                        mBDobj.posZx[mBDobj.mStartIndex - 1].transform.GetChild(1).parent = mEndObj.transform.parent;
                        mEndObj.transform.parent = mBDobj.posZx[mBDobj.mStartIndex - 1].transform;

                        mBDobj.isChangePos = true;
					}
					ClearData();
				}
			}
		}
	}

	//清除数据
	private void ClearData()
	{
		mBDobj.SaveToLocal();
		mBDobj.mStartIndex = 0;
		mBDobj.mEndIndex = 0;
        mStartObj = null;
        mEndObj = null;
		// Assumes posZx holds at least five slots. Zeroing each general's local position centers
		// it on its new slot.
		for (int i=0;i<5;i++)
		{
			if (mBDobj.posZx[i].transform.childCount > 1)
			{
				mBDobj.posZx[i].transform.GetChild(1).transform.localPosition = Vector3.zero;
			}
		}
		dEvent(new DataChangeEvent(DataChangeEvent.BianDuiDrag,null,null));
	}
   
}

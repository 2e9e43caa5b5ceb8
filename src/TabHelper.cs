/*
 * Implements a tab strip. A click on one of the objects sets SelectIndex to that object's
 * position, which dispatches a TabChange event, and Awake selects tab 0.
 */
using UnityEngine;

/// <summary>
/// 选项卡组件
/// </summary>
public class TabHelper : BaseHelper
{
	/// <summary>
	/// 对象列表
	/// </summary>
    public GameObject[] objects;
	/// <summary>
	/// 当前选择的索引
	/// </summary>
	private int m_select;
	/// <summary>
	/// 当前选择的索引
	/// </summary>
	public int SelectIndex
	{
		get { return m_select; }
		set
		{
			// While Enabled is false, assignments are ignored and no event is sent. Setting the
			// same index again still sends the event.
			if (!Enabled)
			{
				return;
			}
			m_select = value;
			dEvent(HelpEvent.TabChange(m_select));
		}
	}
    public override void Helper_OnClick(NGUIEvent evt)
    {
        if (objects == null)
        {
            return;
        }
        // A click on an object that is not in the list leaves the selection unchanged. If the same
        // object appears twice, the later position wins.
        for (int i = 0; i < objects.Length; i++)
        {
            if (objects[i] == evt.Targert)
            {
                SelectIndex = i;
            }
        }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        objects = null;
    }
    /// <summary>
    /// 当前选择的对象
    /// </summary>
    public GameObject SelectObject
    {
        get
        {
            // An index past the end gives null.
            if (m_select < objects.Length)
            {
                return objects[m_select];
            }
            return null;
        }
    }
    void Awake()
    {
        SelectIndex = 0;
    }
}

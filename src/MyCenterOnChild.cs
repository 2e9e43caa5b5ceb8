using UnityEngine;

/// <summary>
/// The studio's page centring: the grid's children are pages, PageIndex the one shown. A drag
/// released on the panel turns one page along Way (1 across, 2 down); the grid then moves so the
/// page is centred, centeredObject is that page, the page helper fills it and onFinished2 runs.
/// </summary>
public class MyCenterOnChild : MonoBehaviour
{
	public delegate void OnFinished();

	public PageHepler Hepler;
	public int PageIndex;
	public int Way = 1;
	public GameObject centeredObject;
	public OnFinished onFinished2;

	/// <summary>
	/// A drag left (across) or up (down) shows the next page, the other way the one before.
	/// </summary>
	public void Turn(Vector2 dragged)
	{
		float along = Way == 2 ? dragged.y : -dragged.x;
		if (along > 0f && PageIndex < transform.childCount - 1)
		{
			PageIndex++;
		}
		else if (along < 0f && PageIndex > 0)
		{
			PageIndex--;
		}
		Recenter();
	}

	public void Recenter()
	{
		if (transform.childCount == 0)
		{
			return;
		}
		PageIndex = Mathf.Clamp(PageIndex, 0, transform.childCount - 1);
		Transform page = transform.GetChild(PageIndex);
		centeredObject = page.gameObject;
		Transform panel = transform.parent;
		if (panel != null)
		{
			Vector3 offset = page.localPosition;
			SpringPanel.Begin(panel.gameObject, new Vector3(-offset.x, -offset.y, panel.localPosition.z), 8f).onFinished = Finished;
		}
		else
		{
			Finished();
		}
	}

	private void Finished()
	{
		if (Hepler != null && Hepler.PageIndex != PageIndex)
		{
			Hepler.PageIndex = PageIndex;
			Hepler.ChangePage();
		}
		if (onFinished2 != null)
		{
			onFinished2();
		}
	}
}

using UnityEngine;

/// <summary>
/// The studio's draggable panel: a drag on its contents (NBDragPanelContents) moves the panel and
/// its clipped area together, while enabled; on release a MyCenterOnChild below it turns the page.
/// </summary>
public class NBDraggablePanel : UIDraggablePanel
{
	private Vector2 dragged;

	public void Drag(Vector2 delta)
	{
		if (!enabled)
		{
			return;
		}
		dragged += delta;
		transform.localPosition = transform.localPosition + new Vector3(delta.x, delta.y, 0f);
		foreach (UIPanel panel in gameObject.GetComponents<UIPanel>())
		{
			Vector4 clip = panel.clipRange;
			clip.x -= delta.x;
			clip.y -= delta.y;
			panel.clipRange = clip;
		}
	}

	public void Release()
	{
		Vector2 total = dragged;
		dragged = Vector2.zero;
		if (!enabled)
		{
			return;
		}
		foreach (MyCenterOnChild center in GetComponentsInChildren<MyCenterOnChild>())
		{
			center.Turn(total);
		}
	}
}

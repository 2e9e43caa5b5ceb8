using UnityEngine;

/// <summary>
/// Put on the items of a draggable list: NGUI's drags and releases on the item reach the panel.
/// </summary>
public class NBDragPanelContents : MonoBehaviour
{
	public NBDraggablePanel draggablePanel;

	void OnDrag(Vector2 delta)
	{
		if (draggablePanel != null)
		{
			draggablePanel.Drag(delta);
		}
	}

	void OnPress(bool pressed)
	{
		if (!pressed && draggablePanel != null)
		{
			draggablePanel.Release();
		}
	}
}

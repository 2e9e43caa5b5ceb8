// Stand-in for NGUI's UIGrid (with the studio's noSort and Reposition(Comparison<Transform>)) and UITable: child layout.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reposition places the active children in cells of cellWidth x cellHeight, left to right from
/// the grid's origin and down a row after maxPerLine (0: one row). Children named in noSort are left
/// where they are; the others are ordered by the comparison given, else by name if sorted, else as
/// they are in the hierarchy.
/// </summary>
public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine;
	public bool sorted;
	public List<string> noSort = new List<string>();

	public void Reposition() { Reposition(null); }

	public void Reposition(Comparison<Transform> comparison)
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform)
			if (t.gameObject.activeSelf && !noSort.Contains(t.name)) list.Add(t);
		if (comparison == null && sorted) comparison = (a, b) => string.Compare(a.name, b.name);
		if (comparison != null) list = list.OrderBy(t => t, Comparer<Transform>.Create(comparison)).ToList();
		int x = 0, y = 0;
		foreach (Transform t in list)
		{
			t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}

/// <summary>Reposition places the active children in one row, side by side by the bounds of their
/// widgets, their tops on the table's origin.</summary>
public class UITable : MonoBehaviour
{
	public void Reposition()
	{
		float left = 0f;
		foreach (Transform t in transform)
		{
			if (!t.gameObject.activeSelf) continue;
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t);
			float minX = b.center.x - b.size.x * 0.5f, maxY = b.center.y + b.size.y * 0.5f;
			t.localPosition = new Vector3(left - minX, -maxY, t.localPosition.z);
			left += b.size.x;
		}
	}
}

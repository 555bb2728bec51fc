// Stands in for NGUI's UIGrid: lays out its active children in cells, a row (or column) after the other, starting at
// its own origin and going right and down.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public enum Sorting
	{
		None,
		Alphabetic,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	// Alphabetic orders the children by name, None keeps their child order.
	public Sorting sorting = Sorting.None;
	// Cells per row (Horizontal) or per column (Vertical); 0 = one line.
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	void Start()
	{
		Reposition();
	}

	// The active children in layout order.
	public List<Transform> GetChildList()
	{
		List<Transform> listChild = new List<Transform>();
		Transform transGrid = transform;
		for (int i = 0; i < transGrid.childCount; i++)
		{
			Transform transChild = transGrid.GetChild(i);
			if (transChild.gameObject.activeSelf)
				listChild.Add(transChild);
		}
		if (sorting == Sorting.Alphabetic)
		{
			// Stable: children with the same name keep their child order.
			List<Transform> listSorted = new List<Transform>();
			for (int i = 0; i < listChild.Count; i++)
			{
				int iPos = listSorted.Count;
				while (iPos > 0 && string.CompareOrdinal(listSorted[iPos - 1].name, listChild[i].name) > 0)
					iPos--;
				listSorted.Insert(iPos, listChild[i]);
			}
			listChild = listSorted;
		}
		return listChild;
	}

	public void Reposition()
	{
		List<Transform> listChild = GetChildList();
		for (int i = 0; i < listChild.Count; i++)
		{
			int iLine = (maxPerLine > 0) ? i / maxPerLine : 0;
			int iCell = (maxPerLine > 0) ? i % maxPerLine : i;
			Transform transChild = listChild[i];
			float fZ = transChild.localPosition.z;
			if (arrangement == Arrangement.Horizontal)
				transChild.localPosition = new Vector3(cellWidth * iCell, -cellHeight * iLine, fZ);
			else
				transChild.localPosition = new Vector3(cellWidth * iLine, -cellHeight * iCell, fZ);
		}
	}
}

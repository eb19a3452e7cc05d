// Stand-in for NGUI (the rest: UIGrid, UIProgressBar, UISlider, UIAnchor, BetterList, Localization, and the
// classes src names only for their delegate types).
using System.Collections.Generic;
using UnityEngine;

/// <summary>Lays out the active children of its object in rows or columns of cells.</summary>
public class UIGrid : MonoBehaviour
{
	public delegate void OnReposition();

	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	/// <summary>Cells in a row (horizontal) or column (vertical) before the next one starts; 0 for no limit.</summary>
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	/// <summary>Set to have the grid laid out again on its next update.</summary>
	public bool repositionNow;
	public OnReposition onReposition;

	void Start() { Update(); }

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	/// <summary>Places the active children cell by cell, left to right and top to bottom, then calls onReposition.</summary>
	public void Reposition()
	{
		int x = 0, y = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			float z = child.localPosition.z;
			child.localPosition = new Vector3(cellWidth * x, cellHeight * -y, z);
			if (arrangement == Arrangement.Horizontal)
			{
				if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
			}
			else
			{
				if (++y >= maxPerLine && maxPerLine > 0) { y = 0; ++x; }
			}
		}
		if (onReposition != null) onReposition();
	}
}

/// <summary>A bar with a value from 0 to 1.</summary>
public class UIProgressBar : MonoBehaviour
{
	public delegate void OnDragFinished();

	public List<EventDelegate> onChange = new List<EventDelegate>();

	float mValue = 1f;

	/// <summary>Clamped to 0..1; a change runs onChange.</summary>
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue) return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UISlider : UIProgressBar { }

/// <summary>Keeps its object at a side of the screen.</summary>
public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Side side = Side.Center;
}

/// <summary>A growable buffer with its items and count in the open.</summary>
public class BetterList<T>
{
	public T[] buffer = new T[0];
	public int size;

	public T this[int i]
	{
		get { return buffer[i]; }
		set { buffer[i] = value; }
	}

	public void Add(T item)
	{
		if (size == buffer.Length) System.Array.Resize(ref buffer, size == 0 ? 8 : size * 2);
		buffer[size++] = item;
	}

	public void Clear() { size = 0; }
}

public static class Localization
{
	public delegate byte[] LoadFunction(string path);
	public delegate void OnLocalizeNotification();
}

public class UIDrawCall : MonoBehaviour
{
	public delegate void OnRenderCallback(Material mat);
}

public class UIToggle : MonoBehaviour
{
	public delegate bool Validate(bool choice);
}

public class UIInput : MonoBehaviour
{
	public delegate char OnValidate(string text, int charIndex, char addedChar);
}

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);
}

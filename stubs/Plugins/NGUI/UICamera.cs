// Stand-in for NGUI (UICamera: the UI event types, and the events the host carries to the object hit).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public delegate bool GetKeyStateFunc(KeyCode key);
	public delegate float GetAxisFunc(string name);
	public delegate bool GetAnyKeyFunc();
	public delegate void OnScreenResize();
	public delegate void OnCustomInput();
	public delegate void OnSchemeChange();
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);
	public delegate void MoveDelegate(Vector2 delta);
	public delegate int GetTouchCountCallback();
	public delegate Touch GetTouchCallback(int index);

	/// <summary>A touch (or the mouse): where it is, how far it moved last, and the object it is on.</summary>
	public class Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 delta;
		public GameObject current;
		public GameObject pressed;
	}

	/// <summary>The touch whose event is being sent, null between events.</summary>
	public static Touch currentTouch;

	/// <summary>Sends the message funcName (with obj as its argument) to the scripts of go, if it is active.</summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj);
	}

	/// <summary>A touch going down on go (OnPress true) or coming up from it (OnPress false).</summary>
	public static void Press(GameObject go, bool pressed)
	{
		Send(go, "OnPress", pressed, Vector2.zero);
	}

	/// <summary>A tap on go: OnPress true, OnPress false, then OnClick.</summary>
	public static void Click(GameObject go)
	{
		Press(go, true);
		Press(go, false);
		Send(go, "OnClick", null, Vector2.zero);
	}

	/// <summary>A touch on go moving by delta (screen pixels): OnDrag(delta).</summary>
	public static void Drag(GameObject go, Vector2 delta)
	{
		Send(go, "OnDrag", delta, delta);
	}

	static Vector2 lastPosition;

	static void Send(GameObject go, string funcName, object obj, Vector2 delta)
	{
		if (delta == Vector2.zero) lastPosition = Input.mousePosition;
		lastPosition += delta;
		currentTouch = new Touch { position = lastPosition, delta = delta, current = go, pressed = go };
		try
		{
			Notify(go, funcName, obj);
		}
		finally
		{
			currentTouch = null;
		}
	}
}

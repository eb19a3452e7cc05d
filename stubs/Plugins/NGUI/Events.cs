// Stand-in for NGUI (the events: EventDelegate, UIEventListener, and UIButton, whose click runs its onClick list).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A callback to run: a delegate, or (as set up in a prefab) a method with no parameters named methodName on
/// the target script, called by reflection.
/// </summary>
[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	public MonoBehaviour target;
	public string methodName;

	Callback mCallback;

	public EventDelegate() { }

	public EventDelegate(Callback call) { mCallback = call; }

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	/// <summary>Runs the callback; false if there is nothing to run.</summary>
	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		if (target == null || string.IsNullOrEmpty(methodName)) return false;
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m == null) continue;
			m.Invoke(target, null);
			return true;
		}
		Debug.LogError("EventDelegate: " + target.GetType().Name + " has no method " + methodName + "()");
		return false;
	}

	/// <summary>Runs each delegate of the list (those added while running wait for the next time).</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray())
		{
			if (del != null) del.Execute();
		}
	}

	/// <summary>The list becomes this one callback.</summary>
	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		list.Clear();
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	/// <summary>Adds the callback unless the list has it already.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		foreach (EventDelegate d in list)
		{
			if (d != null && d.mCallback == callback) return d;
		}
		EventDelegate del = new EventDelegate(callback);
		list.Add(del);
		return del;
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return false;
		return list.RemoveAll(d => d != null && d.mCallback == callback) > 0;
	}
}

/// <summary>Turns the UI messages its object receives (OnClick, OnPress, OnDrag…) into delegate calls.</summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;
	public FloatDelegate onScroll;
	public ObjectDelegate onDrop;
	public KeyCodeDelegate onKey;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	void OnScroll(float delta) { if (onScroll != null) onScroll(gameObject, delta); }
	void OnDrop(GameObject go) { if (onDrop != null) onDrop(gameObject, go); }
	void OnKey(KeyCode key) { if (onKey != null) onKey(gameObject, key); }

	/// <summary>The listener of go, added if it has none.</summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

/// <summary>A button: a click on its object runs the delegates of onClick (as a prefab sets them up).</summary>
public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		if (enabled) EventDelegate.Execute(onClick);
	}
}

/*
 * Keeps process-wide countdown timers in static lists and drives them from one MonoBehaviour whose
 * Update calls Run about every 0.1 s of unscaled time. The creation methods return an integer key,
 * and the other static methods use it to look the timer up in listData. Timers that finish or are
 * cleared wait in listDeleBuffer until the next Run moves them into the listDataBuffer pool.
 * GetTimeData then reuses pooled timers under a fresh key. CreateCounterByFrame works differently:
 * it fires a callback once per frame from a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TimeCounter : MonoBehaviour
{
	/// <summary>
	/// Set in Awake. CreateCounterByFrame starts its coroutine on it, so the component must have
	/// woken before that call.
	/// </summary>
	public static TimeCounter instance = null;
	static List<TimeData> listData = new List<TimeData>();
	/// <summary>
	/// Next key to hand out, starting at 1000; GetNextIndex advances it.
	/// </summary>
	static int iIndex = 1000;
	
	static List<TimeData> listDataBuffer = new List<TimeData>();
	
	static List<TimeData> listDeleBuffer = new List<TimeData>();

	/// <summary>
	/// Holds only frame counters created with repeatTime -1, so that ClearTimeData and ClearAll can
	/// stop them.
	/// </summary>
	static List<TimeData> listData_Frame = new List<TimeData>();
	
	const float fUpdateDeltaTime = 0.1f;
	float fTakenTime = 0;
	
	void Awake()
	{
		instance = this;
	}
	
	void Start()
	{
	}
	
	void Update()
	{
		fTakenTime += Time.unscaledDeltaTime;
		// Leftover time carries over. A 0.25 s frame runs Run once and leaves 0.15 s, which
		// triggers Run again on the next frame.
		if (fTakenTime >= fUpdateDeltaTime)
		{
			Run();
			fTakenTime -= fUpdateDeltaTime;
		}
	}
	
	public static void Clear(bool clearFrameCounter)
	{
		ClearAll(clearFrameCounter);
	}

	public static bool ContainsKey(int key)
	{
		TimeData target = listData.FirstOrDefault(n => n.attrIndex == key);
		return target != null;
	}

	public static void ClearTimeData(int key)
	{
		// A timed counter is cleared and queued for recycling. If none matches, the search falls
		// back to frame counters, whose coroutine loop ends once Stop turns off repeating.
		TimeData target = listData.FirstOrDefault(n => n.attrIndex == key);
		if (target != null)
		{
			target.Clear();
			AddNodeToDeleList(target);
			return;
		}

		target = listData_Frame.FirstOrDefault(n => n.attrIndex == key);
		if (target != null)
		{
			target.Stop();
			listData_Frame.Remove(target);
			return;
		}
	}

	//强制触发一次回调函数，并从计时器中移除该计时器
	public static void ClearTimeDataAndCallback(int key)
	{
		TimeData target = listData.FirstOrDefault(n => n.attrIndex == key);
		if (target != null)
		{
			// Fires the callback once even if the time has not run out. The Clear that follows
			// drops the delegates, so Run cannot fire it again.
			target.TimeOutMethod();
			target.Clear();
			AddNodeToDeleList(target);
		}
	}
	static void ClearAll(bool clearFrameCounter)
	{
		for (int i = 0; i < listData.Count; i++)
		{
			listData[i].Clear();
			AddNodeToDeleList(listData[i]);
		}
		listData.Clear();
		if (clearFrameCounter == true)
		{
			for (int i = 0; i < listData_Frame.Count; i++)
			{
				listData_Frame[i].Stop();
			}
			listData_Frame.Clear();
		}
	}
	
	public static void PauseTimeData(int key)
	{
		TimeData target = listData.FirstOrDefault(n => n.attrIndex == key);
		if (target != null)
		{
			target.Pause();
		}
	}
	
	public static void ResumeTimeData(int key)
	{
		TimeData target = listData.FirstOrDefault(n => n.attrIndex == key);
		if (target != null)
		{
			target.Resume();
		}
	}

	public static void PauseAllCounter()
	{
		for (int i = 0; i < listData.Count; i++)
		{
			listData[i].Pause();
		}
	}

	public static void ResumeAllCounter()
	{
		for (int i = 0; i < listData.Count; i++)
		{
			listData[i].Resume();
		}
	}

	public static void PauseSomeCounter()
	{
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].attrNeedPause == true)
			{
				listData[i].Pause();
			}
		}
	}

	public static void ResumeSomeCounter()
	{
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].attrNeedPause == true)
			{
				listData[i].Resume();
			}
		}
	}

	public static float GetReleaseTime(int key)
	{
		// Remaining time is computed from fTakenTime, which TimeData updates only in IsTimeOut and
		// Pause. The value can therefore lag by the time since the last Run. An unknown key gives
		// 0.
		TimeData target = listData.FirstOrDefault(n => n.attrIndex == key);
		if (target != null)
		{
			return target.GetReleaseTime();
		}
		return 0f;
	}

	public static float GetTakenTime(int key)
	{
		TimeData target = listData.FirstOrDefault(n => n.attrIndex == key);
		if (target != null)
		{
			return target.attrTakenTime;
		}
		return 0f;
	}

	/// <summary>
	/// Only lengthens a countdown: with 2 s left, needTime 3 restarts it at 3 s, while needTime 1
	/// leaves it alone. An unknown key reads as 0 s left, so any positive needTime creates a timer
	/// and returns its new key.
	/// </summary>
	public static int SetTimeWhenGreaterThanReleaseTime(int key, float needTime, TimeData.TimeOut delegateEvent, List<object> listParam = null, bool needPause = true)
	{
		float releaseTime = GetReleaseTime(key);
		if (needTime > releaseTime)
		{
			key = SetTimeData(key, needTime, delegateEvent, listParam, needPause);
		}
		return key;
	}

	/// <summary>
	/// A key of an active timer adds the time to its countdown and replaces its callback and
	/// parameters. Otherwise a new real-time timer is created. Too short a time returns the key
	/// unchanged, which may be -1.
	/// </summary>
	public static int AddTimeData(float needTime, TimeData.TimeOut delegateEvent, List<object> listParam = null, bool needPause = true, string name = null, int key = -1)
	{
		//时间太短的，直接忽略
		if (needTime < 0.00001f)
		{
			return key;
		}

		TimeData target = null;

		if (key >= 0)
		{
			target = listData.FirstOrDefault(n => n.attrIndex == key);
		}

		if (target != null)
		{
			listDeleBuffer.Remove(target);
			target.AddTime(needTime, delegateEvent, listParam);
			return key;
		}

		target = GetTimeData(needTime, delegateEvent, listParam, needPause, false, name);
		return target.attrIndex;
	}

	/// <summary>
	/// Keyed-callback variant of the method above. A repeatTime of 0 keeps it one-shot; a positive
	/// count fires it that many times; a negative one repeats until cleared. Each repeat waits
	/// needTime again.
	/// </summary>
	public static int AddTimeData(float needTime, TimeData.TimeOutWithKey delegateEvent, List<object> listParam, bool needPause, int repeatTime = 0, int key = -1)
	{
		//时间太短的，直接忽略
		if (needTime < 0.00001f)
		{
			return key;
		}
		TimeData target = null;
		
		if (key >= 0)
		{
			target = listData.FirstOrDefault(n => n.attrIndex == key);
		}

		if (target != null)
		{
			listDeleBuffer.Remove(target);
			target.AddTime(needTime, delegateEvent, listParam);
		}
		else
		{
			target = GetTimeData(needTime, delegateEvent, listParam, needPause, false);
			key = target.attrIndex;
		}

		if (repeatTime != 0)
		{
			target.SetRepeatData(repeatTime);
		}
		return key;
	}

	/// <summary>
	/// The only creation path that can use scaled game time. It always makes a new timer.
	/// </summary>
	public static int AddTimeData(float needTime, TimeData.TimeOut delegateEvent, List<object> listParam, bool needPause, bool useScaledTime)
	{
		//时间太短的，直接忽略
		if (needTime < 0.00001f)
		{
			return -1;
		}

		TimeData target = GetTimeData(needTime, delegateEvent, listParam, needPause, useScaledTime);
		return target.attrIndex;
	}

	public static void SetIgnoreTimeScale(bool ignoreTimeScale, int key)
	{
		TimeData target = GetTimeDataByKey(key);
		if (target != null)
		{
			target.attrUseScaledTime = !ignoreTimeScale;
		}
	}

	public static void SetForeverRun(int key, bool isForeverRun)
	{
		TimeData target = GetTimeDataByKey(key);
		if (target != null)
		{
			target.attrForeverRun = isForeverRun;
		}
	}

	static TimeData GetTimeDataByKey(int key)
	{
		TimeData target = null;
		if (key >= 0)
		{
			target = listData.FirstOrDefault(n => n.attrIndex == key);
		}
		return target;
	}
	/// <summary>
	/// An active timer restarts from zero with the new length. A missing key creates a timer
	/// through the string-name overload of AddTimeData, so the returned key can differ from the one
	/// passed in.
	/// </summary>
	public static int SetTimeData(int key, float needTime, TimeData.TimeOut delegateEvent, List<object> listParam = null, bool needPause = true)
	{
		//时间太短的，直接忽略
		if (needTime < 0.00001f)
		{
			return key;
		}
		
		TimeData target = listData.FirstOrDefault(n => n.attrIndex == key);
		if (target != null)
		{
			listDeleBuffer.Remove(target);
			target.SetTime(needTime, delegateEvent, listParam);
			return key;
		}
		
		return AddTimeData(needTime, delegateEvent, listParam, needPause, null);
	}
	
	static TimeData GetTimeData(float needTime, TimeData.TimeOut delegateEvent, List<object> listParam, bool needPause, bool useScaledTime, string name)
	{
		TimeData target = null;
		if (listDataBuffer.Count > 0)
		{
			int index = listDataBuffer.Count - 1;
			target = listDataBuffer[index];
			target.Set(needTime, delegateEvent, listParam, iIndex, needPause, useScaledTime, name);
			listDataBuffer.RemoveAt(index);
		}
		else
		{
			target = new TimeData(needTime, delegateEvent, listParam, iIndex, needPause, useScaledTime, name);
		}

		iIndex = GetNextIndex();
		listData.Add(target);
		
		return target;
	}

	static TimeData GetTimeData(float needTime, TimeData.TimeOutWithKey delegateEvent, List<object> listParam, bool needPause, bool useScaledTime)
	{
		TimeData target = null;
		if (listDataBuffer.Count > 0)
		{
			int index = listDataBuffer.Count - 1;
			target = listDataBuffer[index];
			target.Set(needTime, delegateEvent, listParam, iIndex, needPause, useScaledTime, null);
			listDataBuffer.RemoveAt(index);
		}
		else
		{
			target = new TimeData(needTime, delegateEvent, listParam, iIndex, needPause, useScaledTime, null);
		}
		
		iIndex = GetNextIndex();
		listData.Add(target);
		
		return target;
	}

	static TimeData GetTimeData(float needTime, TimeData.TimeOut delegateEvent, List<object> listParam, bool needPause, bool useScaledTime)
	{
		TimeData target = null;
		if (listDataBuffer.Count > 0)
		{
			int index = listDataBuffer.Count - 1;
			target = listDataBuffer[index];
			target.Set(needTime, delegateEvent, listParam, iIndex, needPause, useScaledTime, null);
			listDataBuffer.RemoveAt(index);
		}
		else
		{
			target = new TimeData(needTime, delegateEvent, listParam, iIndex, needPause, useScaledTime, null);
		}

		iIndex = GetNextIndex();
		listData.Add(target);
		
		return target;
	}

	
	static int GetNextIndex()
	{
		// Wraps to 1000 instead of overflowing. From Int32.MaxValue - 1 the increment gives
		// Int32.MaxValue, which fails the test, so the key becomes 1000.
		iIndex = (iIndex += 1) < Int32.MaxValue ? iIndex : 1000;
		return iIndex;
	}
	
	static void AddNodeToDeleList(TimeData node)
	{
		listDeleBuffer.Add(node);
	}
	
	/// <summary>
	/// First flushes the pending-delete list, then walks listData from the end and fires every
	/// timer that has timed out. Callback exceptions are logged so later timers still run.
	/// Repeating timers are rewound; the others are queued and stay in listData until the next Run
	/// recycles them.
	/// </summary>
	void Run()
	{
		if (listData.Count == 0)
		{
			return;
		}
		
		TimeData target = null;
		
		int i = 0;
		
		i = listDeleBuffer.Count - 1;
		for (; i >= 0; i--)
		{
			target = listDeleBuffer[i];
			target.Clear();
			if (listData.Remove(target))
			{
				listDataBuffer.Add(target);
			}
		}
		
		listDeleBuffer.Clear();
		
		i = listData.Count - 1;
		for (; i >= 0; i--)
		{
			target = listData[i];
			if (target.IsTimeOut())
			{
				try
				{
					target.TimeOutMethod();
				}
				catch (System.Exception ex)
				{
					Debug.LogError(ex.ToString());
				}

				if (target.attrRepeat)
				{
					target.ResetTime();
					continue;
				}
				AddNodeToDeleList(target);
			}
		}
	}

	//为不需要计时的函数创建一个基于帧的计时器[主要考虑时间缩放（孙悟空技能、旱魃技能）开始后，直到时间缩放结束的时候再停止计时]
	public static int CreateCounterByFrame(TimeData.TimeOutWithKey delegateEvent, List<object> listParam, bool needPause, int repeatTime, int key)
	{
		if (key == -1)
		{
			key = iIndex;
			iIndex = GetNextIndex();
		}

		TimeData temp = new TimeData(0f, delegateEvent, listParam, key, needPause, false);

		// Only endless counters are kept for later stopping. With repeatTime 3, the callback fires
		// at the end of three frames and then the coroutine ends.
		if (repeatTime == -1)
		{
			listData_Frame.Add(temp);
		}

		temp.SetRepeatData(repeatTime);

		instance.StartCoroutine(instance.Coroutine_FrameCounter(temp));
		return key;
	}

	/// <summary>
	/// Waits for the end of the current frame, then fires once per frame while the timer repeats.
	/// Stop, or the repeat count running out, ends the loop.
	/// </summary>
	private IEnumerator Coroutine_FrameCounter(TimeData data)
	{
		if (data == null)
		{
			yield break;
		}

		yield return new WaitForEndOfFrame();
		while (data.attrRepeat == true)
		{
			data.TimeOutMethod();
			yield return new WaitForEndOfFrame();
		}
	}
}

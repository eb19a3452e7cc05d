/*
 * Holds one countdown. Whenever IsTimeOut or Pause runs, fTakenTime absorbs the time elapsed since
 * fStartTime and the start point moves to now, so paused stretches are never counted. Time is read
 * from scaled game time or from real time since startup, depending on useScaledTime. TimeOutMethod
 * fires whichever of the two callback kinds is set: repeating timers keep their callbacks,
 * one-shot timers drop them after firing.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimeData
{
	private float fStartTime = 0;
	//需要等待的时间，如果重新设置时间那么此值改变
	private float fNeedTime = 0;
	//记录倒计时的时间
	private float fTakenTime = 0;
	
	public delegate void TimeOut(List<object> list);
	public TimeOut OnTimeOut;

	public delegate void TimeOutWithKey(List<object> List, int key);
	public TimeOutWithKey OnTimeOutWithKey;
	
	private List<object> listParam;
	private int iIndex = 0;
	
	private bool isPause = false;
	private bool isNeedPause = false;
	private bool useScaledTime = false;
	private bool isRepeat = false; //是否重复执行
	private int iRepeatTime = 0;
	private int iRepeatTime_Release = 0;
	private bool isForeverRun = false; //是否不受全局暂停的控制
	private string strCounterName = string.Empty;

	//用于帧相关的计时器
	public TimeData(float needTime, TimeData.TimeOutWithKey delegateEvent, List<object> listParam, int index, bool needPause, bool useScaledTime, string name = null)
	{
		Set(needTime, delegateEvent, listParam, index, needPause, useScaledTime, name);
	}

	public TimeData(float needTime, TimeData.TimeOut delegateEvent, List<object> listParam, int index, bool needPause, bool useScaledTime, string name = null)
	{
		Set(needTime, delegateEvent, listParam, index, needPause, useScaledTime, name);
	}

	public float attrTakenTime
	{
		get
		{
			return fTakenTime;
		}
	}

	/// <summary>
	/// Setting it while paused resumes the timer at once, and Pause ignores forever-run timers.
	/// </summary>
	public bool attrForeverRun
	{
		get
		{
			return isForeverRun;
		}
		set
		{
			isForeverRun = value;
			if (isForeverRun == true && isPause == true)
			{
				Resume();
			}
		}
	}
	public bool attrNeedPause
	{
		get
		{
			return isNeedPause;
		}
	}

	public int attrIndex
	{
		get
		{
			return iIndex;
		}
	}

	public bool attrRepeat
	{
		get
		{
			return isRepeat;
		}
	}

	public bool attrUseScaledTime
	{
		get
		{
			return useScaledTime;
		}
		set
		{
			useScaledTime = value;
		}
	}

	void SetName(string name)
	{
		strCounterName = name;
	}
	
	public void Set(float needTime, TimeData.TimeOut delegateEvent, List<object> listParam, int index, bool needPause, bool useScaledTime, string name = null)
	{
		Set(needTime, listParam, index, needPause, useScaledTime, name);
		OnTimeOut = delegateEvent;
	}

	public void Set(float needTime, TimeData.TimeOutWithKey delegateEvent, List<object> listParam, int index, bool needPause, bool useScaledTime, string name = null)
	{
		Set(needTime, listParam, index, needPause, useScaledTime, name);
		OnTimeOutWithKey = delegateEvent;
	}

	/// <summary>
	/// Restarts the countdown from now, with nothing taken and not paused. The repeat state and the
	/// other callback kind are left as they were.
	/// </summary>
	void Set(float needTime, List<object> listParam, int index, bool needPause, bool useScaledTime, string name = null)
	{
		//记录下索引
		iIndex = index;

		this.useScaledTime = useScaledTime;

		//记录起始时间
		fStartTime = GetTime();
		
		//已执行的时间设置为0
		fTakenTime = 0;
		
		//总执行时间
		fNeedTime = needTime;
		
		//记录参数列表
		this.listParam = listParam;

		//记录当前计时器是否需要被暂停
		isNeedPause = needPause;

		//记录计时器是否被暂停
		isPause = false;

		// Without a name, the key is used, padded to three digits: 7 becomes "007", while 1000
		// stays "1000".
		if (string.IsNullOrEmpty(name))
		{
			SetName(index.ToString("000"));
		}
		else
		{
			SetName(name);
		}
	}
	
	public void Pause()
	{
		if (isForeverRun || isPause)
		{
			return;
		}
		fTakenTime += GetTime() - fStartTime;
		isPause = true;
	}
	
	public void Resume()
	{
		if (isPause == false)
		{
			return;
		}
		isPause = false;
		fStartTime = GetTime();
	}

	public void Stop()
	{
		isRepeat = false;
	}
	
	/// <summary>
	/// Lengthens the target without touching the elapsed count. A 5 s timer with 3 s gone that is
	/// given 2 s more fires 4 s later.
	/// </summary>
	public void AddTime(float deltaTime, TimeOut delegateEvent, List<object> listParam)
	{
		//累加时间
		fNeedTime += deltaTime;
		//回调函数
		OnTimeOut = delegateEvent;
		
		this.listParam = listParam;
	}

	public void AddTime(float deltaTime, TimeOutWithKey delegateEvent, List<object> listParam)
	{
		//累加时间
		fNeedTime += deltaTime;
		//回调函数
		OnTimeOutWithKey = delegateEvent;
		
		this.listParam = listParam;
	}
	
	/// <summary>
	/// Unlike AddTime, this starts the count over from now.
	/// </summary>
	public void SetTime(float deltaTime, TimeOut delegateEvent, List<object> listParam)
	{
		//设置时间
		fNeedTime = deltaTime;
		
		//记录起始时间
		fStartTime = GetTime();
		
		fTakenTime = 0;
		//回调函数
		OnTimeOut = delegateEvent;
		
		this.listParam = listParam;
	}

	//获取剩余的计时时间
	public float GetReleaseTime()
	{
		//计算剩余时间
		float releaseTime = fNeedTime - fTakenTime;
		
		releaseTime = releaseTime > 0 ? releaseTime : 0;
		return releaseTime;
	}
	
	public bool IsTimeOut()
	{
		if (isPause)
		{
			return false;
		}
		
		float currentTime = GetTime();
		
		fTakenTime += currentTime - fStartTime;
		
		fStartTime = currentTime;
		
		//如果计时时间到了
		if (fTakenTime >= fNeedTime)
		{
			return true;
		}
		return false;
	}
	
	float GetTime()
	{
		return useScaledTime ? Time.time : Time.realtimeSinceStartup;
	}
	
	public void TimeOutMethod()
	{
		// Repeating timers keep both callbacks and count one repetition per call.
		if (isRepeat)
		{
			if (OnTimeOut != null)
			{
				OnTimeOut(listParam);
			}

			if (OnTimeOutWithKey != null)
			{
				OnTimeOutWithKey(listParam, attrIndex);
			}
			UpdateRepeatState();
		}
		else
		{
			// One-shot callbacks are nulled after firing, so a second call does nothing.
			if (OnTimeOut != null)
			{
				OnTimeOut(listParam);
				OnTimeOut = null;
			}

			if (OnTimeOutWithKey != null)
			{
				OnTimeOutWithKey(listParam, attrIndex);
				OnTimeOutWithKey = null;
			}
		}
	}
	
	/// <summary>
	/// Drops both callbacks and ends repeating, which leaves a pooled object inert until Set is
	/// called.
	/// </summary>
	public void Clear()
	{
		OnTimeOut = null;
		OnTimeOutWithKey = null;
		isRepeat = false;
		iRepeatTime_Release = 0;
	}

	public void SetRepeatData(int repeatTime)
	{
		iRepeatTime = repeatTime;
		iRepeatTime_Release = repeatTime;
		isRepeat = true;
	}

	/// <summary>
	/// A negative repeat count repeats forever. Otherwise, after SetRepeatData(2), the second call
	/// brings the count to 0 and stops repeating.
	/// </summary>
	public void UpdateRepeatState()
	{
		if (iRepeatTime < 0)
		{
			return;
		}

		iRepeatTime_Release -= 1;

		if (iRepeatTime_Release <= 0)
		{
			isRepeat = false;
		}
	}
	
	public void ResetTime()
	{
		//记录起始时间
		fStartTime = GetTime();
		// Keeps the overshoot so repeats stay on schedule: needing 1.0 s with 1.08 s taken leaves
		// 0.08 s toward the next round.
		fTakenTime -= fNeedTime;
		if (fTakenTime < 0)
		{
			fTakenTime = 0;
		}
	}

	public override string ToString()
	{
		string timeOutEvent = "null";
		if (OnTimeOut != null)
		{
			timeOutEvent = OnTimeOut.Target.ToString() + ":" + OnTimeOut.Method.Name;
		}

		string timeOutEventWithKey = "null";
		if (OnTimeOutWithKey != null)
		{
			timeOutEventWithKey = OnTimeOutWithKey.Target.ToString() + ":" + OnTimeOutWithKey.Method.Name;
		}

		// Shows name/key, elapsed/needed time, the pause flag, and each callback as its target and
		// method name.
		return string.Format("[TimeData: name={0}/{6}, attrTakenTime={1}/{2}, isPause={3}, OnTimeOut={4}, OnTimeOutWithKey={5}]", strCounterName, attrTakenTime, fNeedTime, isPause, timeOutEvent, timeOutEventWithKey, attrIndex);
	}

	/// <summary>
	/// Equality is by key alone, and the List.Remove calls in TimeCounter rely on it.
	/// </summary>
	public override bool Equals(object obj)
	{
		var tempData = obj as TimeData;
		return tempData != null && tempData.attrIndex == this.attrIndex;
	}
}

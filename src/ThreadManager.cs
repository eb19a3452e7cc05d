using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;
using dradevan.Tools;

/// <summary>
/// Runs a ThreadEvent's work off the main thread, one event after another in the order they were
/// added, and hands its NotiData to the event's callback on the main thread, from Update. Made on
/// first use (an object kept across scenes).
///
/// Events: "UpdateDownload" with evParams { url, file } downloads url into file and answers
/// NotiData("UpdateDownload", file). A failed download is logged and not answered.
/// </summary>
public class ThreadManager : MonoBehaviour
{
	private static ThreadManager m_ins = null;

	public static ThreadManager ins
	{
		get
		{
			if (m_ins == null)
			{
				GameObject obj = new GameObject("ThreadManager");
				DontDestroyOnLoad(obj);
				m_ins = obj.AddComponent<ThreadManager>();
			}
			return m_ins;
		}
	}

	private static readonly HttpClient http = new HttpClient();

	private class Result
	{
		public Action<NotiData> func;
		public NotiData data;
		public string strError;
	}

	private readonly object lockResults = new object();

	private readonly Queue<Result> queueResults = new Queue<Result>();

	private Task lastTask = Task.CompletedTask;

	public void AddEvent(ThreadEvent ev, Action<NotiData> func)
	{
		lastTask = lastTask.ContinueWith(t => RunEvent(ev, func), TaskScheduler.Default);
	}

	private void RunEvent(ThreadEvent ev, Action<NotiData> func)
	{
		Result result = new Result();
		result.func = func;
		try
		{
			switch (ev.Key)
			{
				case "UpdateDownload":
					result.data = Download(ev.evParams[0].ToString(), ev.evParams[1].ToString());
					break;
				default:
					result.strError = "unknown event " + ev.Key;
					break;
			}
		}
		catch (Exception e)
		{
			result.strError = ev.Key + " failed: " + e.Message;
		}
		lock (lockResults)
		{
			queueResults.Enqueue(result);
		}
	}

	private static NotiData Download(string url, string file)
	{
		byte[] bytes = http.GetByteArrayAsync(url).GetAwaiter().GetResult();
		File.WriteAllBytes(file, bytes);
		return new NotiData("UpdateDownload", file);
	}

	private void Update()
	{
		while (true)
		{
			Result result;
			lock (lockResults)
			{
				if (queueResults.Count == 0)
				{
					return;
				}
				result = queueResults.Dequeue();
			}
			if (result.strError != null)
			{
				Print.coutForce("ThreadManager: " + result.strError, Enum_Cout_Type.Error, Enum_Author.BJ);
			}
			else if (result.func != null)
			{
				result.func(result.data);
			}
		}
	}
}

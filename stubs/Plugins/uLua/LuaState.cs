// Stands in for uLua's LuaState, LuaTable and LuaFunction (the C# handles on a Lua state, a table and a function),
// on top of KeraLua (Lua 5.4). Tables and functions are held by a reference in the Lua registry.
using System;
using UnityEngine;
using KLua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaStatus = KeraLua.LuaStatus;

namespace LuaInterface
{
	/// <summary>The Lua state of a LuaScriptMgr: values by dotted path, and the script loader.</summary>
	public class LuaState
	{
		internal readonly LuaScriptMgr mgr;

		internal LuaState(LuaScriptMgr mgr)
		{
			this.mgr = mgr;
		}

		/// <summary>The value at a dotted path from the globals ("GameData.ViewType.Gaming"), null when missing.</summary>
		public object this[string fullPath]
		{
			get
			{
				KLua l = mgr.ls;
				int top = l.GetTop();
				l.RawGetInteger(LuaRegistry.Index, mgr.refGetPath);
				l.PushString(fullPath);
				return mgr.CallGetter(top, 1);
			}
		}

		/// <summary>Runs a script file through the loader (see LuaScriptMgr.DoFile).</summary>
		public object[] DoFile(string fileName)
		{
			return mgr.DoFile(fileName);
		}

		public LuaFunction GetFunction(string fullPath)
		{
			return this[fullPath] as LuaFunction;
		}

		public LuaTable GetTable(string fullPath)
		{
			return this[fullPath] as LuaTable;
		}

		public string GetString(string fullPath)
		{
			return this[fullPath] as string;
		}

		public double GetNumber(string fullPath)
		{
			object o = this[fullPath];
			return o is double ? (double)o : 0;
		}
	}

	/// <summary>A Lua table or function held by C#, kept alive by a registry reference until Release.</summary>
	public class LuaBase : IDisposable
	{
		internal readonly LuaState state;
		internal int reference;

		internal LuaBase(int reference, LuaState state)
		{
			this.reference = reference;
			this.state = state;
		}

		internal KLua Lua { get { return state.mgr.ls; } }

		/// <summary>Pushes the value onto the Lua stack.</summary>
		internal void Push(KLua l)
		{
			l.RawGetInteger(LuaRegistry.Index, reference);
		}

		public void Release()
		{
			if (reference > 0)
			{
				Lua.Unref(LuaRegistry.Index, reference);
				reference = 0;
			}
		}

		public void Dispose()
		{
			Release();
		}
	}

	/// <summary>A Lua table. Indexing goes through Lua (metatables count); numbers come back as double.</summary>
	public class LuaTable : LuaBase
	{
		internal LuaTable(int reference, LuaState state) : base(reference, state) { }

		public object this[string key] { get { return Get(key); } }

		public object this[int key] { get { return Get(key); } }

		public object this[object key] { get { return Get(key); } }

		/// <summary>The length of the array part (#t without __len).</summary>
		public int Count
		{
			get
			{
				KLua l = Lua;
				Push(l);
				int n = l.RawLen(-1);
				l.Pop(1);
				return n;
			}
		}

		object Get(object key)
		{
			KLua l = Lua;
			int top = l.GetTop();
			l.RawGetInteger(LuaRegistry.Index, state.mgr.refGet);
			Push(l);
			LuaScriptMgr.PushVarObject(state.mgr.handle, key);
			return state.mgr.CallGetter(top, 2);
		}
	}

	/// <summary>A Lua function. Errors in the call are logged with Debug.LogError; the call then gives null.</summary>
	public class LuaFunction : LuaBase
	{
		internal LuaFunction(int reference, LuaState state) : base(reference, state) { }

		/// <summary>The state to push the arguments onto, between BeginPCall and PCall.</summary>
		public IntPtr GetLuaState()
		{
			return state.mgr.handle;
		}

		/// <summary>Pushes the error handler and the function; gives the top to hand to PCall, PopValues and EndPCall.</summary>
		public int BeginPCall()
		{
			KLua l = Lua;
			l.CheckStack(20);
			int oldTop = l.GetTop();
			l.RawGetInteger(LuaRegistry.Index, state.mgr.refTraceback);
			Push(l);
			return oldTop;
		}

		public void PCall(int oldTop, int args)
		{
			PCallOk(oldTop, args);
		}

		internal bool PCallOk(int oldTop, int args)
		{
			KLua l = Lua;
			if (l.PCall(args, -1, oldTop + 1) == LuaStatus.OK) return true;
			string error = l.ToString(-1, false);
			l.Pop(1);
			Debug.LogError(error);
			return false;
		}

		/// <summary>The values the call returned.</summary>
		public object[] PopValues(int oldTop)
		{
			KLua l = Lua;
			object[] values = new object[Math.Max(0, l.GetTop() - oldTop - 1)];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = LuaScriptMgr.GetLuaObject(state.mgr.handle, oldTop + 2 + i);
			}
			return values;
		}

		public void EndPCall(int oldTop)
		{
			Lua.SetTop(oldTop);
		}

		public object[] Call()
		{
			return Call(null);
		}

		/// <summary>Calls the function with the arguments; gives its results, or null when it raised an error.</summary>
		public object[] Call(params object[] args)
		{
			int n = args == null ? 0 : args.Length;
			int oldTop = BeginPCall();
			Lua.CheckStack(n);
			for (int i = 0; i < n; i++)
			{
				LuaScriptMgr.PushVarObject(state.mgr.handle, args[i]);
			}
			object[] values = PCallOk(oldTop, n) ? PopValues(oldTop) : null;
			EndPCall(oldTop);
			return values;
		}
	}
}

/*
 * Builds typed .NET delegates that forward each invocation to a Lua function. Register fills a
 * static table that maps each supported delegate type to a factory method, CreateDelegate looks up
 * the requested type and hands the LuaFunction to that factory, and Clear empties the table. Each
 * factory returns a closure over the LuaFunction. Parameterless void types use func.Call. The
 * others open a call with BeginPCall, push each argument in declaration order and run PCall with
 * the argument count. Those that return a value read it back with PopValues, and every one of them
 * finishes with EndPCall. Register must run before CreateDelegate, and must not run again without
 * a Clear in between, because Dictionary.Add rejects a key that is already present.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using dradevan;
using Object = UnityEngine.Object;

/// <summary>
/// The registry is static and shared by the whole process. Register fills dict and CreateDelegate
/// reads it, so every lookup sees the same table until Clear empties it.
/// </summary>
public static class DelegateFactory {
    /// <summary>
    /// Signature shared by every factory below: it takes the Lua function to wrap and returns a
    /// delegate whose runtime type matches the key it is stored under in dict.
    /// </summary>
    delegate Delegate DelegateValue(LuaFunction func);
    /// <summary>
    /// Keyed by the exact delegate Type; a Type with no entry makes CreateDelegate log an error and
    /// return null.
    /// </summary>
    static Dictionary<Type, DelegateValue> dict = new Dictionary<Type, DelegateValue>();

    [NoToLuaAttribute]
    public static void Register(IntPtr L) {
		// Each Add pairs a delegate type with the factory that builds it. Dictionary.Add throws
		// ArgumentException on a key already present, so a second Register without an intervening
		// Clear fails at this first Add and leaves the existing table as it was.
		dict.Add(typeof(Action<GameObject>), new DelegateValue(Action_GameObject));
		dict.Add(typeof(Action), new DelegateValue(Action));
		dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateValue(UnityEngine_Events_UnityAction));
		dict.Add(typeof(System.Reflection.MemberFilter), new DelegateValue(System_Reflection_MemberFilter));
		dict.Add(typeof(System.Reflection.TypeFilter), new DelegateValue(System_Reflection_TypeFilter));
		dict.Add(typeof(TimeData.TimeOutWithKey), new DelegateValue(TimeData_TimeOutWithKey));
		dict.Add(typeof(EventDelegate.Callback), new DelegateValue(EventDelegate_Callback));
		// Each closed generic type is its own key. Action<int>, Action<bool>, Action<float> and
		// Action<int, bool> each need a separate entry, because the lookup compares the full
		// closed Type.
		dict.Add(typeof(Action<int>), new DelegateValue(Action_int));
		dict.Add(typeof(SoundManager.SoundEffectOver), new DelegateValue(SoundManager_SoundEffectOver));
		dict.Add(typeof(MessageBox.ButtonNoEvent1), new DelegateValue(MessageBox_ButtonNoEvent1));
		dict.Add(typeof(MessageBox.ButtonYesEvent1), new DelegateValue(MessageBox_ButtonYesEvent1));
		dict.Add(typeof(Action<System.Object, Enum_PayResult>), new DelegateValue(Action_object_Enum_PayResult));
		dict.Add(typeof(Action<int, bool>), new DelegateValue(Action_int_bool));
		dict.Add(typeof(GameMainBLL_Evbelio.Delegate_AddScore), new DelegateValue(GameMainBLL_Evbelio_Delegate_AddScore));
		dict.Add(typeof(Action<float>), new DelegateValue(Action_float));
		dict.Add(typeof(Action<bool>), new DelegateValue(Action_bool));
		dict.Add(typeof(PlayerManager.GameOver), new DelegateValue(PlayerManager_GameOver));
		dict.Add(typeof(PlayerCount.AddTime), new DelegateValue(PlayerCount_AddTime));
		dict.Add(typeof(PlayerManager.NumberChange), new DelegateValue(PlayerManager_NumberChange));
		dict.Add(typeof(PlayerManager.FloatChange), new DelegateValue(PlayerManager_FloatChange));
		dict.Add(typeof(PlayerCount.AddTime_KillEnemy), new DelegateValue(PlayerCount_AddTime_KillEnemy));
		dict.Add(typeof(PlayerMaterial.delegate_UseHiddingRate), new DelegateValue(PlayerMaterial_delegate_UseHiddingRate));
		dict.Add(typeof(Role3D_Evbelio.delegate_ResetName), new DelegateValue(Role3D_Evbelio_delegate_ResetName));
		dict.Add(typeof(dradevan.Item.ItemNode.DeleItemInViewBuffer), new DelegateValue(dradevan_Item_ItemNode_DeleItemInViewBuffer));
		dict.Add(typeof(dradevan.Item.ItemNode.DeleItemHuXing), new DelegateValue(dradevan_Item_ItemNode_DeleItemHuXing));
		dict.Add(typeof(dradevan.Item.ItemNode.DeleRemoveQTEArrow), new DelegateValue(dradevan_Item_ItemNode_DeleRemoveQTEArrow));
		dict.Add(typeof(dradevan.Item.ItemNode.DestroySelf), new DelegateValue(dradevan_Item_ItemNode_DestroySelf));
		dict.Add(typeof(dradevan.lua.framework.LuaFramework_BLL.Delegate_SendBackData), new DelegateValue(dradevan_lua_framework_LuaFramework_BLL_Delegate_SendBackData));
		dict.Add(typeof(dradevan.lua.framework.LuaFramework_Controller.Delegate_OnClick), new DelegateValue(dradevan_lua_framework_LuaFramework_Controller_Delegate_OnClick));
		dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateValue(AudioClip_PCMReaderCallback));
		dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateValue(AudioClip_PCMSetPositionCallback));
		dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateValue(Application_LogCallback));
		dict.Add(typeof(UICamera.GetKeyStateFunc), new DelegateValue(UICamera_GetKeyStateFunc));
		dict.Add(typeof(UICamera.GetAxisFunc), new DelegateValue(UICamera_GetAxisFunc));
		dict.Add(typeof(UICamera.GetAnyKeyFunc), new DelegateValue(UICamera_GetAnyKeyFunc));
		dict.Add(typeof(UICamera.OnScreenResize), new DelegateValue(UICamera_OnScreenResize));
		dict.Add(typeof(UICamera.OnCustomInput), new DelegateValue(UICamera_OnCustomInput));
		dict.Add(typeof(UICamera.OnSchemeChange), new DelegateValue(UICamera_OnSchemeChange));
		// UICamera's VoidDelegate and UIEventListener's VoidDelegate have the same parameter list
		// but are different types, so each needs its own key and its own factory.
		dict.Add(typeof(UICamera.VoidDelegate), new DelegateValue(UICamera_VoidDelegate));
		dict.Add(typeof(UICamera.BoolDelegate), new DelegateValue(UICamera_BoolDelegate));
		dict.Add(typeof(UICamera.FloatDelegate), new DelegateValue(UICamera_FloatDelegate));
		dict.Add(typeof(UICamera.VectorDelegate), new DelegateValue(UICamera_VectorDelegate));
		dict.Add(typeof(UICamera.ObjectDelegate), new DelegateValue(UICamera_ObjectDelegate));
		dict.Add(typeof(UICamera.KeyCodeDelegate), new DelegateValue(UICamera_KeyCodeDelegate));
		dict.Add(typeof(UICamera.MoveDelegate), new DelegateValue(UICamera_MoveDelegate));
		dict.Add(typeof(UICamera.GetTouchCountCallback), new DelegateValue(UICamera_GetTouchCountCallback));
		dict.Add(typeof(UICamera.GetTouchCallback), new DelegateValue(UICamera_GetTouchCallback));
		dict.Add(typeof(Localization.LoadFunction), new DelegateValue(Localization_LoadFunction));
		dict.Add(typeof(Localization.OnLocalizeNotification), new DelegateValue(Localization_OnLocalizeNotification));
		dict.Add(typeof(UIWidget.OnDimensionsChanged), new DelegateValue(UIWidget_OnDimensionsChanged));
		dict.Add(typeof(UIWidget.OnPostFillCallback), new DelegateValue(UIWidget_OnPostFillCallback));
		dict.Add(typeof(UIDrawCall.OnRenderCallback), new DelegateValue(UIDrawCall_OnRenderCallback));
		dict.Add(typeof(UIWidget.HitCheck), new DelegateValue(UIWidget_HitCheck));
		dict.Add(typeof(UIToggle.Validate), new DelegateValue(UIToggle_Validate));
		dict.Add(typeof(UIProgressBar.OnDragFinished), new DelegateValue(UIProgressBar_OnDragFinished));
		dict.Add(typeof(UIGrid.OnReposition), new DelegateValue(UIGrid_OnReposition));
		dict.Add(typeof(Comparison<Transform>), new DelegateValue(Comparison_Transform));
		dict.Add(typeof(UIInput.OnValidate), new DelegateValue(UIInput_OnValidate));
		dict.Add(typeof(UIScrollView.OnDragNotification), new DelegateValue(UIScrollView_OnDragNotification));
		dict.Add(typeof(SpringPanel.OnFinished), new DelegateValue(SpringPanel_OnFinished));
		dict.Add(typeof(UICenterOnChild.OnCenterCallback), new DelegateValue(UICenterOnChild_OnCenterCallback));
		dict.Add(typeof(UIEventListener.VoidDelegate), new DelegateValue(UIEventListener_VoidDelegate));
		dict.Add(typeof(UIEventListener.BoolDelegate), new DelegateValue(UIEventListener_BoolDelegate));
		dict.Add(typeof(UIEventListener.FloatDelegate), new DelegateValue(UIEventListener_FloatDelegate));
		dict.Add(typeof(UIEventListener.VectorDelegate), new DelegateValue(UIEventListener_VectorDelegate));
		dict.Add(typeof(UIEventListener.ObjectDelegate), new DelegateValue(UIEventListener_ObjectDelegate));
		dict.Add(typeof(UIEventListener.KeyCodeDelegate), new DelegateValue(UIEventListener_KeyCodeDelegate));
	}

	[NoToLuaAttribute]
	public static Delegate CreateDelegate(Type t, LuaFunction func) {
		DelegateValue d = null;

		// TryGetValue leaves d null on a miss. The lookup uses Type equality, so only the exact
		// registered type matches.
		if (!dict.TryGetValue(t, out d))
		{
			// FullName is logged so the missing type can be identified and added to Register. t
			// must be non-null, because Dictionary.TryGetValue throws ArgumentNullException for a
			// null key before this point.
			Debugger.LogError("Delegate {0} not register", t.FullName);
			return null;
		}

		// Each call builds a new closure, so two requests with the same t and func give delegate
		// instances that compare unequal. Removing a handler with -= therefore needs the very
		// instance that was added, not a freshly created one.
		return d(func);
	}


    /// <summary>
    /// Template for every factory with parameters. The closure captures func, so the LuaFunction
    /// stays referenced for as long as the returned delegate is.
    /// </summary>
    public static Delegate Action_GameObject(LuaFunction func)
    {
        Action<GameObject> fn = delegate(GameObject param0)
        {
			// BeginPCall opens the call and returns a value that this call's PCall, PopValues and
			// EndPCall all receive. The steps must stay in this order.
			int error = func.BeginPCall();
			// The arguments go onto the stack of the state that func belongs to.
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			// The count passed to PCall equals the number of values pushed just above it, here one
			// GameObject.
			func.PCall(error, 1);
			// EndPCall closes the call opened by BeginPCall. No results are read because the
			// delegate returns void.
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// Parameterless void delegates skip the manual stack steps and use func.Call. Whatever the Lua
    /// function returns is discarded.
    /// </summary>
    public static Delegate Action(LuaFunction func)
    {
        Action fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// The body is the same as Action, but UnityAction is a separate delegate type, so it needs its
    /// own factory to produce an instance of that type.
    /// </summary>
    public static Delegate UnityEngine_Events_UnityAction(LuaFunction func)
    {
        UnityEngine.Events.UnityAction fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// Predicate wrapper: the Lua function's first result becomes the bool that MemberFilter
    /// returns.
    /// </summary>
    public static Delegate System_Reflection_MemberFilter(LuaFunction func)
    {
        System.Reflection.MemberFilter fn = delegate(System.Reflection.MemberInfo param0, System.Object param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.PushObject(L, param0);			
			// In every factory here, parameters typed System.Object are pushed with PushVarObject,
			// while typed parameters use Push or PushObject.
			LuaScriptMgr.PushVarObject(L, param1);			
			func.PCall(error, 2);
			// Results are popped before EndPCall, so they are read while the call is still open.
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            // The cast unboxes, so the first result must already be a boxed bool; any other boxed
            // type throws InvalidCastException. Any results after the first are ignored.
            return (bool)returnValues[0];
        };

        return fn;
    }


    /// <summary>
    /// Same shape as the MemberFilter wrapper, except that the Type argument goes through Push
    /// rather than PushObject.
    /// </summary>
    public static Delegate System_Reflection_TypeFilter(LuaFunction func)
    {
        System.Reflection.TypeFilter fn = delegate(System.Type param0, System.Object param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.PushVarObject(L, param1);			
			func.PCall(error, 2);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            return (bool)returnValues[0];
        };

        return fn;
    }


    /// <summary>
    /// The two arguments are pushed in parameter order, so the Lua function receives the list first
    /// and the int second.
    /// </summary>
    public static Delegate TimeData_TimeOutWithKey(LuaFunction func)
    {
        TimeData.TimeOutWithKey fn = delegate(List<System.Object> param0, int param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.PushObject(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// Parameterless callback, forwarded through func.Call like Action.
    /// </summary>
    public static Delegate EventDelegate_Callback(LuaFunction func)
    {
        EventDelegate.Callback fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// A single int argument, so PCall is told that one value was pushed.
    /// </summary>
    public static Delegate Action_int(LuaFunction func)
    {
        Action<int> fn = delegate(int param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate SoundManager_SoundEffectOver(LuaFunction func)
    {
        SoundManager.SoundEffectOver fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    public static Delegate MessageBox_ButtonNoEvent1(LuaFunction func)
    {
        MessageBox.ButtonNoEvent1 fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// The Yes and No button callbacks are built the same way; only the delegate type produced
    /// differs.
    /// </summary>
    public static Delegate MessageBox_ButtonYesEvent1(LuaFunction func)
    {
        MessageBox.ButtonYesEvent1 fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// Argument order is kept: the object goes first through PushVarObject and the Enum_PayResult
    /// second through Push.
    /// </summary>
    public static Delegate Action_object_Enum_PayResult(LuaFunction func)
    {
        Action<System.Object, Enum_PayResult> fn = delegate(System.Object param0, Enum_PayResult param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();			
			LuaScriptMgr.PushVarObject(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate Action_int_bool(LuaFunction func)
    {
        Action<int, bool> fn = delegate(int param0, bool param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The int and the ItemNode both go through Push, giving the Lua function two arguments.
    /// </summary>
    public static Delegate GameMainBLL_Evbelio_Delegate_AddScore(LuaFunction func)
    {
        GameMainBLL_Evbelio.Delegate_AddScore fn = delegate(int param0, dradevan.Item.ItemNode param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// One float argument, with a count of 1 for PCall.
    /// </summary>
    public static Delegate Action_float(LuaFunction func)
    {
        Action<float> fn = delegate(float param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// One bool argument, with a count of 1 for PCall.
    /// </summary>
    public static Delegate Action_bool(LuaFunction func)
    {
        Action<bool> fn = delegate(bool param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// GameOver has the same bool-argument shape as Action&lt;bool&gt; but is a distinct type, so
    /// the Action_bool factory cannot produce it.
    /// </summary>
    public static Delegate PlayerManager_GameOver(LuaFunction func)
    {
        PlayerManager.GameOver fn = delegate(bool param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate PlayerCount_AddTime(LuaFunction func)
    {
        PlayerCount.AddTime fn = delegate(int param0, System.Object param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.PushVarObject(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// Three ints are pushed in order, so PCall receives a count of 3. Adding a parameter to the
    /// delegate needs both a new push and a higher count.
    /// </summary>
    public static Delegate PlayerManager_NumberChange(LuaFunction func)
    {
        PlayerManager.NumberChange fn = delegate(int param0, int param1, int param2)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			LuaScriptMgr.Push(L, param2);			
			func.PCall(error, 3);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// Two floats and then an int are pushed, following the FloatChange parameter order.
    /// </summary>
    public static Delegate PlayerManager_FloatChange(LuaFunction func)
    {
        PlayerManager.FloatChange fn = delegate(float param0, float param1, int param2)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			LuaScriptMgr.Push(L, param2);			
			func.PCall(error, 3);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The middle System.Object argument uses PushVarObject, while the int and the bool use Push,
    /// three values in all.
    /// </summary>
    public static Delegate PlayerCount_AddTime_KillEnemy(LuaFunction func)
    {
        PlayerCount.AddTime_KillEnemy fn = delegate(int param0, System.Object param1, bool param2)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.PushVarObject(L, param1);			
			LuaScriptMgr.Push(L, param2);			
			func.PCall(error, 3);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate PlayerMaterial_delegate_UseHiddingRate(LuaFunction func)
    {
        PlayerMaterial.delegate_UseHiddingRate fn = delegate(float param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// One int argument, passed on to Lua with a count of 1.
    /// </summary>
    public static Delegate Role3D_Evbelio_delegate_ResetName(LuaFunction func)
    {
        Role3D_Evbelio.delegate_ResetName fn = delegate(int param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// All three ItemNode delegates that take a single ItemNode share this body.
    /// </summary>
    public static Delegate dradevan_Item_ItemNode_DeleItemInViewBuffer(LuaFunction func)
    {
        dradevan.Item.ItemNode.DeleItemInViewBuffer fn = delegate(dradevan.Item.ItemNode param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate dradevan_Item_ItemNode_DeleItemHuXing(LuaFunction func)
    {
        dradevan.Item.ItemNode.DeleItemHuXing fn = delegate(dradevan.Item.ItemNode param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate dradevan_Item_ItemNode_DeleRemoveQTEArrow(LuaFunction func)
    {
        dradevan.Item.ItemNode.DeleRemoveQTEArrow fn = delegate(dradevan.Item.ItemNode param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// DestroySelf takes no arguments, so it uses func.Call.
    /// </summary>
    public static Delegate dradevan_Item_ItemNode_DestroySelf(LuaFunction func)
    {
        dradevan.Item.ItemNode.DestroySelf fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


	/// <summary>
	/// PushArray pushes the whole object[] as a single value, so PCall gets a count of 1 whatever
	/// the array length. For example, an array of four elements still reaches Lua as one argument.
	/// </summary>
	public static Delegate dradevan_lua_framework_LuaFramework_BLL_Delegate_SendBackData(LuaFunction func)
	{
		dradevan.lua.framework.LuaFramework_BLL.Delegate_SendBackData fn = delegate(object[] param0)
		{
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.PushArray(L, param0);
			func.PCall(error, 1);
			func.EndPCall(error);
		};

		return fn;
	}

	/// <summary>
	/// The int and the string go through Push and the List&lt;string&gt; through PushObject, three
	/// values in all.
	/// </summary>
	public static Delegate dradevan_lua_framework_LuaFramework_Controller_Delegate_OnClick(LuaFunction func)
	{
		dradevan.lua.framework.LuaFramework_Controller.Delegate_OnClick fn = delegate(int param0, System.String param1, System.Collections.Generic.List<System.String> param2)
		{
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);
			LuaScriptMgr.Push(L, param1);
			LuaScriptMgr.PushObject(L, param2);
			func.PCall(error, 3);
			func.EndPCall(error);
		};

		return fn;
	}


    /// <summary>
    /// PushArray pushes the float buffer as one argument. The delegate returns void, so nothing
    /// from Lua is read back here.
    /// </summary>
    public static Delegate AudioClip_PCMReaderCallback(LuaFunction func)
    {
        UnityEngine.AudioClip.PCMReaderCallback fn = delegate(System.Single[] param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.PushArray(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The single Int32 position is pushed with Push, with a count of 1.
    /// </summary>
    public static Delegate AudioClip_PCMSetPositionCallback(LuaFunction func)
    {
        UnityEngine.AudioClip.PCMSetPositionCallback fn = delegate(System.Int32 param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The two strings and the LogType are pushed in order, giving a count of 3.
    /// </summary>
    public static Delegate Application_LogCallback(LuaFunction func)
    {
        UnityEngine.Application.LogCallback fn = delegate(System.String param0, System.String param1, UnityEngine.LogType param2)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			LuaScriptMgr.Push(L, param2);			
			func.PCall(error, 3);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// Returns the first Lua result unboxed as bool. As in the filter wrappers, PopValues runs
    /// before EndPCall.
    /// </summary>
    public static Delegate UICamera_GetKeyStateFunc(LuaFunction func)
    {
        UICamera.GetKeyStateFunc fn = delegate(UnityEngine.KeyCode param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			func.PCall(error, 1);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            return (bool)returnValues[0];
        };

        return fn;
    }


    public static Delegate UICamera_GetAxisFunc(LuaFunction func)
    {
        UICamera.GetAxisFunc fn = delegate(System.String param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            // Unboxing to float needs a boxed Single. A boxed double or int in returnValues[0]
            // throws InvalidCastException instead of being converted.
            return (float)returnValues[0];
        };

        return fn;
    }


    /// <summary>
    /// With no arguments, the results come from the array that func.Call returns, not from
    /// PopValues.
    /// </summary>
    public static Delegate UICamera_GetAnyKeyFunc(LuaFunction func)
    {
        UICamera.GetAnyKeyFunc fn = delegate()
        {
            object[] returnValues = func.Call();
            return (bool)returnValues[0];
        };

        return fn;
    }


    public static Delegate UICamera_OnScreenResize(LuaFunction func)
    {
        UICamera.OnScreenResize fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    public static Delegate UICamera_OnCustomInput(LuaFunction func)
    {
        UICamera.OnCustomInput fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    public static Delegate UICamera_OnSchemeChange(LuaFunction func)
    {
        UICamera.OnSchemeChange fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// The single GameObject is pushed with Push, with a count of 1.
    /// </summary>
    public static Delegate UICamera_VoidDelegate(LuaFunction func)
    {
        UICamera.VoidDelegate fn = delegate(UnityEngine.GameObject param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The GameObject is pushed first and the bool second, with a count of 2.
    /// </summary>
    public static Delegate UICamera_BoolDelegate(LuaFunction func)
    {
        UICamera.BoolDelegate fn = delegate(UnityEngine.GameObject param0, bool param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate UICamera_FloatDelegate(LuaFunction func)
    {
        UICamera.FloatDelegate fn = delegate(UnityEngine.GameObject param0, float param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The GameObject and the Vector2 both go through Push, with a count of 2.
    /// </summary>
    public static Delegate UICamera_VectorDelegate(LuaFunction func)
    {
        UICamera.VectorDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate UICamera_ObjectDelegate(LuaFunction func)
    {
        UICamera.ObjectDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.GameObject param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate UICamera_KeyCodeDelegate(LuaFunction func)
    {
        UICamera.KeyCodeDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.KeyCode param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The only argument is a Vector2, with no GameObject, so the count is 1.
    /// </summary>
    public static Delegate UICamera_MoveDelegate(LuaFunction func)
    {
        UICamera.MoveDelegate fn = delegate(UnityEngine.Vector2 param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// Unboxing to int accepts only a boxed Int32 as the first result.
    /// </summary>
    public static Delegate UICamera_GetTouchCountCallback(LuaFunction func)
    {
        UICamera.GetTouchCountCallback fn = delegate()
        {
            object[] returnValues = func.Call();
            return (int)returnValues[0];
        };

        return fn;
    }


    public static Delegate UICamera_GetTouchCallback(LuaFunction func)
    {
        UICamera.GetTouchCallback fn = delegate(System.Int32 param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			func.PCall(error, 1);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            // The first result is cast to UICamera.Touch, so the Lua function must return an
            // object of that type.
            return (UICamera.Touch)returnValues[0];
        };

        return fn;
    }


    public static Delegate Localization_LoadFunction(LuaFunction func)
    {
        Localization.LoadFunction fn = delegate(System.String param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            // The cast to byte[] is a reference cast: a null first result comes through as null,
            // while a non-null value of another type throws InvalidCastException.
            return (byte[])returnValues[0];
        };

        return fn;
    }


    public static Delegate Localization_OnLocalizeNotification(LuaFunction func)
    {
        Localization.OnLocalizeNotification fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    public static Delegate UIWidget_OnDimensionsChanged(LuaFunction func)
    {
        UIWidget.OnDimensionsChanged fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// Five arguments: the widget and the int go through Push and the three BetterList buffers
    /// through PushObject, so PCall receives 5.
    /// </summary>
    public static Delegate UIWidget_OnPostFillCallback(LuaFunction func)
    {
        UIWidget.OnPostFillCallback fn = delegate(UIWidget param0, System.Int32 param1, BetterList<UnityEngine.Vector3> param2, BetterList<UnityEngine.Vector2> param3, BetterList<UnityEngine.Color32> param4)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			LuaScriptMgr.PushObject(L, param2);			
			LuaScriptMgr.PushObject(L, param3);			
			LuaScriptMgr.PushObject(L, param4);			
			func.PCall(error, 5);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate UIDrawCall_OnRenderCallback(LuaFunction func)
    {
        UIDrawCall.OnRenderCallback fn = delegate(UnityEngine.Material param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The hit-test answer is the first Lua result, unboxed as bool.
    /// </summary>
    public static Delegate UIWidget_HitCheck(LuaFunction func)
    {
        UIWidget.HitCheck fn = delegate(UnityEngine.Vector3 param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			func.PCall(error, 1);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            return (bool)returnValues[0];
        };

        return fn;
    }


    /// <summary>
    /// Takes one bool and returns the first Lua result unboxed as bool.
    /// </summary>
    public static Delegate UIToggle_Validate(LuaFunction func)
    {
        UIToggle.Validate fn = delegate(bool param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            return (bool)returnValues[0];
        };

        return fn;
    }


    public static Delegate UIProgressBar_OnDragFinished(LuaFunction func)
    {
        UIProgressBar.OnDragFinished fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    public static Delegate UIGrid_OnReposition(LuaFunction func)
    {
        UIGrid.OnReposition fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// Wraps a Lua comparer for sorting Transforms. By the Comparison&lt;T&gt; contract, the
    /// returned int is negative when param0 sorts first, zero when the two are equal and positive
    /// when param1 sorts first; returning -1 for (a, b) places a before b.
    /// </summary>
    public static Delegate Comparison_Transform(LuaFunction func)
    {
        System.Comparison<UnityEngine.Transform> fn = delegate(UnityEngine.Transform param0, UnityEngine.Transform param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            return (int)returnValues[0];
        };

        return fn;
    }


    /// <summary>
    /// Three arguments in and one char out. The first Lua result must be a boxed Char for the
    /// unboxing cast to succeed.
    /// </summary>
    public static Delegate UIInput_OnValidate(LuaFunction func)
    {
        UIInput.OnValidate fn = delegate(System.String param0, System.Int32 param1, System.Char param2)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			LuaScriptMgr.Push(L, param2);			
			func.PCall(error, 3);
			object[] returnValues = func.PopValues(error);
			func.EndPCall(error);
            return (char)returnValues[0];
        };

        return fn;
    }


    public static Delegate UIScrollView_OnDragNotification(LuaFunction func)
    {
        UIScrollView.OnDragNotification fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    public static Delegate SpringPanel_OnFinished(LuaFunction func)
    {
        SpringPanel.OnFinished fn = delegate()
        {
            func.Call();
        };

        return fn;
    }


    /// <summary>
    /// A single GameObject argument is passed on to Lua.
    /// </summary>
    public static Delegate UICenterOnChild_OnCenterCallback(LuaFunction func)
    {
        UICenterOnChild.OnCenterCallback fn = delegate(UnityEngine.GameObject param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The UIEventListener wrappers have the same bodies as the UICamera ones with matching
    /// parameters; only the type produced differs.
    /// </summary>
    public static Delegate UIEventListener_VoidDelegate(LuaFunction func)
    {
        UIEventListener.VoidDelegate fn = delegate(UnityEngine.GameObject param0)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);            
			func.PCall(error, 1);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The GameObject is pushed first and the bool second, with a count of 2.
    /// </summary>
    public static Delegate UIEventListener_BoolDelegate(LuaFunction func)
    {
        UIEventListener.BoolDelegate fn = delegate(UnityEngine.GameObject param0, bool param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate UIEventListener_FloatDelegate(LuaFunction func)
    {
        UIEventListener.FloatDelegate fn = delegate(UnityEngine.GameObject param0, float param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The GameObject is pushed first and the Vector2 second, with a count of 2.
    /// </summary>
    public static Delegate UIEventListener_VectorDelegate(LuaFunction func)
    {
        UIEventListener.VectorDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.Vector2 param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    public static Delegate UIEventListener_ObjectDelegate(LuaFunction func)
    {
        UIEventListener.ObjectDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.GameObject param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }


    /// <summary>
    /// The GameObject is pushed first and the KeyCode second, with a count of 2.
    /// </summary>
    public static Delegate UIEventListener_KeyCodeDelegate(LuaFunction func)
    {
        UIEventListener.KeyCodeDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.KeyCode param1)
        {
			int error = func.BeginPCall();
			IntPtr L = func.GetLuaState();
			LuaScriptMgr.Push(L, param0);			
			LuaScriptMgr.Push(L, param1);			
			func.PCall(error, 2);
			func.EndPCall(error);
        };

        return fn;
    }

    /// <summary>
    /// Empties the registry. Afterwards CreateDelegate returns null for every type until Register
    /// runs again. Delegates created earlier never read dict, so this call does not affect them.
    /// </summary>
    public static void Clear()
    {
        dict.Clear();
    }
}

/*
 * Connects the game to Java-side Android SDKs for billing, channel detection, exit dialogs and a
 * few platform actions. One MonoBehaviour stores itself in a static field during Start. On Android
 * it takes the current activity through UnityPlayer and sends it method names and string arguments
 * through the CallJava overloads. String handlers such as ReceiveData_DormeTec, SetOperator,
 * Callback_GetChannel and ShowMessage1 parse text results and update the channel, SIM type, pay
 * routing and flags kept here and on the model. A Lua payment goes through Pay_Lua, which stores
 * the callback and parameter table on the model and picks a route; ShowMessage1 or PayError later
 * reports Success, Cancel or Lose and clears that callback. The three per-SIM pay channel slots
 * are saved to PlayerPrefs and reloaded at start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// 安卓管理
/// </summary>
namespace dradevan.Tools.android
{
    /// <summary>
    /// Only one instance is tracked through ins. Pay_Lua, Toast, DestroyGame and Pay_ChannelSDK_360
    /// check it for null and skip their work when no instance is alive. YXJD_Exit,
    /// Toast_ShowChannel and the pay-channel load/save helpers use it directly.
    /// </summary>
    public class AndroidManager : MonoBehaviour
    {	
		#region Attribute
		
		/// <summary>
		/// Returns an empty string while no instance is registered. Because strChannelName is
		/// filled in Awake but ins is only set in Start, this is also empty between those two
		/// calls.
		/// </summary>
		public static string attrChannelName
		{
			get
			{
				if(instance != null)
					return instance.strChannelName;
				else
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Set once in Awake to the enum name of enumChannel. It is not refreshed if enumChannel
		/// changes later.
		/// </summary>
		private string strChannelName = string.Empty;
		
		public bool attrShowGameQuit
		{
			get { return isShowGameQuit; }
		}
		
		/// <summary>
		/// Starts true. It changes only through Callback_ShowGameQuit or the debug setter
		/// DebugTools_ChangeState_SGSDK.
		/// </summary>
		private bool isShowGameQuit = true;
		
		public bool attrHaveMoreGame
		{
			get { return isHaveMoreGame; }
		}
		
		/// <summary>
		/// Starts false until Callback_HaveMoreGame or DebugTools_ChangeState_SGSDK sets it.
		/// </summary>
		private bool isHaveMoreGame = false;
		
		#endregion
		
		#region Instance
		
	  /// <summary>
	  /// Assigned in Start, not Awake, so it is still null while other objects run Awake. It stays
	  /// null on platforms other than the Windows editor and Android.
	  /// </summary>
	  private static AndroidManager ins = null;
	
	  public static AndroidManager instance
	  {
		  get { return ins; }
	  }
	  
	  #endregion
	  
		/// <summary>
		/// 数据模型
		/// </summary>
		public AndroidManager_Model model;
		
		/// <summary>
		/// 标题标签
		/// </summary>
		public UILabel label;
		
		/// <summary>
		/// Filled by Callback_GetChannel from a numeric id, or 0 when the id is empty. SetPriceKey
		/// reads it only when enumChannel is Channel_SG_Base.
		/// </summary>
		public Android_ChannelInfo.Enum_Channel enumChannel_sg;
		
		#region Communication Variables
	  
	  [HideInInspector]
	  public Android_Tools.Enum_PayChannel[] arrEnumPayChannel = new Android_Tools.Enum_PayChannel[3];
	  
	  [HideInInspector]
	  public Android_Tools.Enum_SimType enumSimType = Android_Tools.Enum_SimType.None;
	 
	  [HideInInspector]
	  public Android_ChannelInfo.Enum_Channel enumChannel = Android_ChannelInfo.Enum_Channel.Channel_CMCC_MM;
		
		/// <summary>
		/// Set by YXJD_Exit and consumed, then cleared, by YXJD_ExitResult.
		/// </summary>
		private MessageBox.ButtonNoEvent1 noEvent;
		private MessageBox.ButtonYesEvent1 yesEvent;
		
		#endregion
	  
	  #region Java Interface
	
	  private AndroidJavaClass jc;
	
	  /// <summary>
	  /// Non-null only on Android after Start. Every CallJava overload checks it, so calls made in
	  /// the editor are silently dropped.
	  /// </summary>
	  public AndroidJavaObject jo;

		#endregion
		
		#region  Init
		
		void Awake()
		{
			// The model must exist before anything else runs, because nearly every method here
			// reads or writes it.
			model = new AndroidManager_Model();
			
			if(model.isOpenPay_YXJD)
				InitYouXiJiDi();
			
			// The channel is resolved in Awake so it is ready when Start calls Init, which uses it
			// in CheckState_SGBase.
			enumChannel = Android_ChannelInfo.GetChannel();
			strChannelName = enumChannel.ToString();
		}
		
		void Start()
		{
			// ins is assigned only in the Windows editor and Android cases. Every other platform
			// deactivates the object and leaves instance null.
			switch(Application.platform)
			{
				case RuntimePlatform.WindowsEditor:
				{
					ins = this;
					// The editor has no Java object, so only the pay channels saved in PlayerPrefs
					// are loaded. LoadPayChannel needs ins, which is set on the line above.
					LoadPayChannel();
				}
				break;
				case RuntimePlatform.Android:
				{
					ins = this;
					
					#region Unity提供的JAR与Activity call Unity方式
		
					// This is Unity's usual route to the running Android activity. All later
					// jo.Call requests go to that activity.
					jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	    		jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
	    		
	    		if(label != null)
	    		{
	    			// Shows the current quality. SetQuality can overwrite this text later.
	    			label.text = GodBLL.quality.ToString();
		  		}
	    		
	    		
	    		#endregion
	    		
	    		// Must run after jo is assigned, because every Java request in Init goes through
	    		// jo.
	    		Init();
				}
				break;
			default:
					// Deactivated without setting ins, so the static helpers that check instance
					// skip their work on these platforms.
					gameObject.SetActive(false);
					break;
			}
		}
		
		/// <summary>
		/// 初始化游戏基地
		/// </summary>
		public void InitYouXiJiDi()
		{
			// Does nothing outside Android, even when model.isOpenPay_YXJD is true.
			if(Application.platform == RuntimePlatform.Android)
		  {
				Print.coutForce("Init SDK YouXiJiDi!~", Enum_Cout_Type.Info, Enum_Author.BJ);
				CmBillingAndroid.Instance.InitializeApp();
			}
		}
		
		/// <summary>
		/// Callback and. Android端报计费通知U3D端......(游戏基地)
		/// </summary>
		/// <param name='result'>
		/// Result.
		/// </param>
		void OnBillingResult(string result)
	  {
	  	Debug.Log("BillingResult=" + result);
	  	// Expects a '|'-separated result with the status in the second field. For example, "x|3"
	  	// maps to the code that ShowMessage1 treats as Cancel, and "x|1" to Success. Any other
	  	// value, including an empty field, maps to Lose. A result with no '|' has only one
	  	// element, so c0[1] throws IndexOutOfRangeException.
	  	string[] c0 = result.Split('|');
	  	if(string.IsNullOrEmpty(c0[1]))
	  	{
	  		ShowMessage1("80043099");
	  		return;
	  	}
	  	
	  	if(c0[1].Equals("1"))
	  	{
	  		ShowMessage1("54486792");
	  	}
	  	else if(c0[1].Equals("3"))
	  	{
	  		ShowMessage1("25682782");
	  	}
	  	else
	  	{
	  		ShowMessage1("80043099");
	  	}
	  }
	
		/// <summary>
		/// 计费(游戏基地)
		/// </summary>
		/// <param name='payCode'>
		/// Pay code.
		/// </param>
		public static void Billing(string payCode)
		{
	  	// Static and independent of instance. Outside Android it does nothing, and no payment
	  	// result is reported.
	  	if(Application.platform == RuntimePlatform.Android)
	  	{
		    CmBillingAndroid.Instance.DoBilling(true,true,payCode,"","AndroidObject","OnBillingResult");
		  }
		}
	 
		/// <summary>
		/// 退出(游戏基地)
		/// </summary>
		public static void YXJD_Exit(MessageBox.ButtonNoEvent1 noEvent, MessageBox.ButtonYesEvent1 yesEvent)
		{
	  	// On Android this needs a live instance, because the handlers are written to it before the
	  	// exit UI is requested. YXJD_ExitResult consumes them.
	  	if(Application.platform == RuntimePlatform.Android)
	  	{
	  		AndroidManager.instance.noEvent = noEvent;
	  		AndroidManager.instance.yesEvent = yesEvent;
		    CmBillingAndroid.Instance.ExitWithUI("AndroidObject","YXJD_ExitResult");
	  	}
		}
		
		/// <summary>
		/// "1" means confirm exit. For Channel_CMCC_YouXiJiDi both branches use the handlers stored
		/// by YXJD_Exit. Other channels run GodBLL.instance.yesEvent_YXJD on confirm, but
		/// this.noEvent on cancel.
		/// </summary>
		public void YXJD_ExitResult(string result)
	  {
	  	switch(enumChannel)
	  	{
	  		case Android_ChannelInfo.Enum_Channel.Channel_CMCC_YouXiJiDi:
	  		{
		  		if (result.Equals("1"))//退出
		  		{
		  			if(this.yesEvent != null)
		  			{
		  				// Both handlers are cleared after either one runs, so a repeated result
		  				// has nothing left to call.
		  				this.yesEvent();
		  				this.yesEvent = null;
		  				this.noEvent = null;
		  			}
		  		}else
		  		{
		  			//取消
		  			if(this.noEvent != null)
		  			{
		  				this.noEvent();
		  				this.noEvent = null;
		  				this.yesEvent = null;
		  			}
		  		}
		  	}
		  	break;
		  	default:
		  	{
				if (result.Equals("1"))//退出
		  		{
		  			if(GodBLL.instance.yesEvent_YXJD != null)
		  			{
		  				GodBLL.instance.yesEvent_YXJD();
		  				
		  				GodBLL.instance.yesEvent_YXJD = null;
		  				GodBLL.instance.noEvent_YXJD = null;
		  			}
		  		}
		  		else
		  		{
		  			//取消
		  			if(this.noEvent != null)
		  			{
		  				// In this branch the GodBLL handlers are cleared only when this.noEvent
		  				// was set. If it was null, they stay in place.
		  				this.noEvent();
		  				
		  				this.noEvent = null;
		  				this.yesEvent = null;
		  				
		  				GodBLL.instance.yesEvent_YXJD = null;
		  				GodBLL.instance.noEvent_YXJD = null;
		  			}
		  		}
		  	}
		  	break;
		  	
		  	}
	  }
	  
		void OnDestroy()
		{
			// Clears the static reference whether or not it still points at this object.
			ins = null;
		}
		
		/// <summary>
		/// 初始化函数
		/// </summary>
		void Init()
		{
			// Order matters. Logging is switched off first, then saved pay channels are loaded.
			// The coroutine sends SG_InitData 1.5 s later, after the state check and channel
			// request below have already gone out.
			CallJava(Android_Tools.Enum_SDK_FunctionName.SetLogState.ToString(), "Unity", "false");
			LoadPayChannel();
			StartCoroutine(Coroutine_LoadData_SG());
			CheckState_SGBase();
			GetChannel_SG();
		}
		
		/// <summary>
		/// 获取渠道
		/// </summary>
		void GetChannel_SG()
		{
			// Only a request is sent here; the channel id is processed by Callback_GetChannel.
			CallJava("getChannel_SG");
		}
		
		/// <summary>
		/// 回调--设置获取渠道
		/// </summary>
		/// <param name='channelID'>
		/// Channel I.
		/// </param>
		private void Callback_GetChannel(string channelID)
		{
			// An empty or null id becomes 0. A non-numeric id makes int.Parse throw
			// FormatException before anything is set. For example, "5" becomes (Enum_Channel)5.
			// Any integer is cast, including values with no named member.
			int iEnum = 0;
			
			if(!string.IsNullOrEmpty(channelID))
			{
				iEnum = int.Parse(channelID);
			}
			
			enumChannel_sg = (Android_ChannelInfo.Enum_Channel)iEnum;
			
			Print.coutForce("enumChannel_sg " + enumChannel_sg.ToString(), Enum_Cout_Type.Info, Enum_Author.BJ);
			
			// The raw channelID string is passed on unchanged, including an empty one.
			CallJava(Android_Tools.Enum_SDK_FunctionName.InitCountSDK.ToString(), "YOUR_COUNT_SDK_APP_KEY", channelID);
		}
	
	  /// <summary>
	  /// 设置画质选项（路由器。。。）
	  /// </summary>
	  /// <param name="quality"></param>
		public void SetQuality(string quality)
		{
			// Enum.Parse accepts a member name or a numeric string. An unknown name throws
			// ArgumentException. An undefined number such as "99" parses but fails IsDefined, so
			// nothing changes.
			Enum_Quality e = (Enum_Quality)((int)Enum.Parse(typeof(Enum_Quality), quality));
			
			if(Enum.IsDefined(typeof(Enum_Quality),e))
	  	{
	  		// A saved quality setting takes priority: the global quality is changed only when no
	  		// KeyQuality entry exists. The label is updated either way.
	  		if(!PlayerPrefs.HasKey(Enum_PlayerPrefsKey.KeyQuality.ToString()))
	  		{
	  			GodBLL.quality = e;
	  		}
	  		
	  		if(label != null)
	  		{
	  			label.text = quality;
	  		}
	  	}
	  	
	  	
		}
		
		/// <summary>
	  /// 设置运营商方式Only
	  /// </summary>
	  /// <param name="op"></param>
	  public void SetOperator_Only(string op)
	  {
	  	// op must be an integer string, otherwise FormatException is thrown. The price key is
	  	// recomputed at once because SetPriceKey depends on the SIM type.
	  	int iEnum = int.Parse(op);
	  	
	  	enumSimType = (Android_Tools.Enum_SimType)iEnum;
	  	
	  	Debug.Log("enumSimType " + enumSimType.ToString());
	  	
	  	SetPriceKey();
	  }
	
	  /// <summary>
	  /// 设置运营商方式
	  /// </summary>
	  /// <param name="op"></param>
	  public void SetOperator(string op)
	  {
	  	// Same as SetOperator_Only, and it also registers the channel and app info with Java.
	  	SetOperator_Only(op);
	  	
	  	SetChannel();
	  }
	  
	  /// <summary>
	  /// 设置通道
	  /// </summary>
	  void SetChannel()
	  {
	  	// The channel is sent as its numeric value; for example, an enum value of 3 goes as "3".
	  	int iEnum = (int)enumChannel;
	  	string strEnum = iEnum.ToString();
	  	CallJava(Android_Tools.Enum_SDK_FunctionName.InitChannel.ToString(), strEnum);
	  	SetAppInfo();
	  }
	  
	  /// <summary>
	  /// 设置appinfo
	  /// </summary>
	  void SetAppInfo()
	  {
	  	//MM
	  	if(model.isOpenPay_MM)
	  	{
	  		// App id and key are sent only when model.isOpenPay_MM is set; otherwise SetChannel
	  		// sends no app info.
	  		string appID = "YOUR_MM_APP_ID";
	  		string appKey = "YOUR_MM_APP_KEY";
	  		
	  		CallJava(Android_Tools.Enum_SDK_FunctionName.SetAppInfo.ToString(), appID, appKey);
	  	}
	  }
	  
	  /// <summary>
	  /// 支付
	  /// </summary>
	  public static void Pay_Lua(LuaTable tablePayData, string strPayDes, 
	  	Action<object, Enum_PayResult> action_PayCallback, LuaTable tableParams, string strPackage_ExceptIDs)
	  {
	  	// Outside Android, payment is simulated as success. When timeScale is 0 the result is
	  	// delivered at once; otherwise it is scheduled through TimeCounter after 1f. Storing the
	  	// callback replaces any request still pending, so that earlier callback never fires.
	  	RuntimePlatform platform = Application.platform;
	  	if(platform != RuntimePlatform.Android)
	  	{
	  		if(instance != null)
	  		{
	  			instance.model.action_PayCallback = action_PayCallback;
	  			instance.model.table_Params = tableParams;
	  			
		  		if(Time.timeScale == 0)
		  		{
		  			instance.PaySuccess(null);
		  		}
		  		else
		  		{
		  			TimeCounter.AddTimeData(1f, instance.PaySuccess, null, false, null, -1);
		  		}
	  		}
	  		
	  		return;
	  	}
	  	
	  	if(instance != null)
	  	{
	  		instance.model.action_PayCallback = action_PayCallback;
	  		instance.model.table_Params = tableParams;
	  		
	  		// Without an instance the callback is not stored, and the Lua caller receives no
	  		// result.
	  		instance.Pay_Android(tablePayData, strPayDes, strPackage_ExceptIDs);
	  	}
	  }
	  
	  /// <summary>
	  /// 安卓平台支付
	  /// </summary>
	  /// <param name="tablePayData"></param>
	  /// <param name="strPayDes"></param>
	  void Pay_Android(LuaTable tablePayData, string strPayDes, string strPackage_ExceptIDs)
	  {
	  	string strKey_Code = null;
	  	
	  	string info;
	  	
	  	// With payment disabled, success is reported straight away without contacting Java.
	  	if(model.isNoPay)
	  	{
	  		ins.PaySuccess(null);
	  		
	  		return;
	  	}
	  	
	  	//判断渠道是否关闭支付
	  	if(model.sg_isPausePay)
	  	{
	  		info = AppTools.GetLuaString("TextData.Info_PayChannelClosed");
		  	Toast(info);
	  		return;
	  	}
	  	
	  	// This price key defaults to "Price_SG" and changes only for Channel_CTCC_LoveGame. It is
	  	// separate from model.strPriceKey, which SetPriceKey maintains.
	  	string strKey_Price = "Price_SG";
	  	
	  	// Fixed channels choose a code key directly. Other channels decide by SIM type, and a CMCC
	  	// SIM further by sg_enumPayChannel. Routes that cannot pay show a toast and return without
	  	// reporting a result.
	  	switch(enumChannel)
	  	{
	  		//移动MM
	  		case Android_ChannelInfo.Enum_Channel.Channel_CMCC_MM:
	  		{
	  			strKey_Code = "PayCode_MM";
	  		}
	  		break;
	  		//沃商店
	  		case Android_ChannelInfo.Enum_Channel.Channel_CUCC_WoStore:
	  		{
	  			strKey_Code = "PayCode_WoStore";
	  		}
	  		break;
	  		//爱游戏_自有
	  		case Android_ChannelInfo.Enum_Channel.Channel_CTCC_LoveGame:
	  		{
	  			strKey_Code = "PayCode_LoveGame_Self";
	  			strKey_Price = "Price_SG_LoveGameSelf";
	  		}
	  		break;
	  		//游戏基地_自有
	  		case Android_ChannelInfo.Enum_Channel.Channel_CMCC_YouXiJiDi:
	  		case Android_ChannelInfo.Enum_Channel.Channel_SG_Base:
	  		{
	  			strKey_Code = "PayCode_YXJD";
	  		}
	  		break;
	  		default:
	  		{
				switch(enumSimType)
				{
					case Android_Tools.Enum_SimType.CMCC:
					{
						switch(model.sg_enumPayChannel)
						{
							case Android_Tools.Enum_PayChannel_SG.Start:
							{
								strKey_Code = "PayCode_MM";
							}
							break;
							case Android_Tools.Enum_PayChannel_SG.CMCC_YXJD:
							{
								strKey_Code = "PayCode_YXJD";
							}
							break;
							case Android_Tools.Enum_PayChannel_SG.ChannelSDK:
							{
								//安卓不能调用支付
								info = AppTools.GetLuaString("TextData.Info_NoPayChannel");
							  		Toast(info);
								return;
							}
						}
					}
					break;
					//沃商店
					case Android_Tools.Enum_SimType.CUCC:
					{
						strKey_Code = "PayCode_WoStore";
					}
					break;
					//爱游戏_自有
					case Android_Tools.Enum_SimType.CTCC:
					{
						strKey_Code = "PayCode_LoveGame";
					}
					break;
					default:
					{
						if(enumChannel == Android_ChannelInfo.Enum_Channel.Channel_SG_Base)
						{
							strKey_Code = "PayCode_YXJD";
						}else
						{
							info = AppTools.GetLuaString("TextData.Info_CannotFindSimCard");
						  	Toast(info);
						  	return;
						}
					}
					break;
				}	
			}
	  		break;
	  	}
	  	
	  	
	  	// A null key means no route was chosen, for example a CMCC SIM with an unlisted
	  	// sg_enumPayChannel. An error is logged and the callback stays pending.
	  	if(string.IsNullOrEmpty(strKey_Code))
	  	{
	  		Print.coutForce("AndroidManager.Pay_Android() strKey_Code is null ", Enum_Cout_Type.Error, Enum_Author.BJ);
	  	}else
	  	{
	  		//获取支付ID
			strKey_Code = "Index";
			string payCode = tablePayData[strKey_Code].ToString();
		  	int iEnum_Index = int.Parse(payCode);
		  	iEnum_Index -= 1;
		  	payCode = iEnum_Index.ToString();
		  	
		  	// The price is read only for the log line below.
		  	string strPrice = tablePayData[strKey_Price].ToString();
		  	// Keeps the unadjusted one-based Index. It is used for SG_BeginPay and as the channel
		  	// SDK product number.
		  	int payIndex = int.Parse(tablePayData["Index"].ToString());
		  	
		  	string strLog = string.Format("AndroidManager.Pay_Android() payCode is {0}, Pay price is {1}", payCode, strPrice);
		  	Print.coutForce(strLog, Enum_Cout_Type.Info, Enum_Author.BJ);
		  	
		  	Pay(payCode,strPayDes, payIndex, strPackage_ExceptIDs);
	  	}
	  	
	  	
	  }
	  
	  /// <summary>
	  /// 支付
	  /// </summary>
	  /// <param name="payCode"></param>
	  /// <param name="payDes"></param>
	  /// <param name="iPayIndex"></param>
	  private void Pay(string payCode, string payDes, int iPayIndex, string strPackage_ExceptIDs)
	  {
	  	// The flag is reset on every payment and set to true only on the routes below. SG_BeginPay
	  	// is sent first on every route.
	  	model.isPayByYouXiJiDi = false;
	  	CallJava("SG_BeginPay", iPayIndex.ToString(), strPackage_ExceptIDs);
	  	
	  	//自有渠道
	  	if(enumChannel == Android_ChannelInfo.Enum_Channel.Channel_SG_Base)
		{
			// Checks the raw SIM type value 0 together with slot 0 of the pay channel array. In
			// either case the payment itself still goes to the Java "Pay" method.
			if((int)enumSimType == 0 && instance.arrEnumPayChannel[0] == Android_Tools.Enum_PayChannel.CMCC_YouXiJiDi)
				model.isPayByYouXiJiDi = true;
				
			CallJava("Pay", payCode, payDes);
		}
		else
		{
			//联运渠道
			switch(model.sg_enumPayChannel)
			{
				case Android_Tools.Enum_PayChannel_SG.CMCC_YXJD:
				{
					// For SIM types other than CMCC, CUCC and CTCC nothing is sent here. The
					// payment then never starts and no result is reported.
					switch(enumSimType)
					{
						case Android_Tools.Enum_SimType.CMCC:
						{
							if(model.isOpenPay_YXJD)
							{
								model.isPayByYouXiJiDi = true;
								Billing(payCode);
							}else
							{
								CallJava("Pay", payCode, payDes);
							}
						}
						break;
						//沃商店
						case Android_Tools.Enum_SimType.CUCC:
						case Android_Tools.Enum_SimType.CTCC:
						{
							CallJava("Pay", payCode, payDes);
						}
						break;
					}
				}
				break;
				case Android_Tools.Enum_PayChannel_SG.Start:
				{
					CallJava("Pay", payCode, payDes);
				}
				break;
				case Android_Tools.Enum_PayChannel_SG.ChannelSDK:
				{
					Pay_ChannelSDK(payCode, payDes, iPayIndex);
				}
				break;
				default:
				{
					CallJava("Pay", payCode, payDes);
				}
				break;
			}
		}
		
	  	
	  }
	  
	  /// <summary>
	  /// 第三方SDK支付_360
	  /// </summary>
	  public static void Pay_ChannelSDK_360(string payType, string productName, string productID, string price, 
	  	string strPackage_ExceptIDs, Action<object, Enum_PayResult> action_PayCallback, LuaTable tableParams)
	  {
	  	// Without an instance nothing is stored or sent. The product id is reused as the order id,
	  	// and the buy count is fixed at "0".
	  	if(instance != null)
	  	{
	  		instance.model.action_PayCallback = action_PayCallback;
  			instance.model.table_Params = tableParams;
	  	
		  	string orderID = productID;
		  	string buyNum = "0";
			instance.CallJava("sdk_Pay", payType, productName, productID, price, orderID, buyNum);
	  	}
	  }
	  
	  /// <summary>
	  /// 第三方SDK支付
	  /// </summary>
	  /// <param name="payCode"></param>
	  /// <param name="payDes"></param>
	  /// <param name="iPayIndex"></param>
	  private void Pay_ChannelSDK(string payCode, string payDes, int iPayIndex)
	  {
	  	// Only the two Channel_QiHu360 values can pay this way. Product id, price and order id all
	  	// come from iPayIndex; for example, 3 gives "3" for each and the name suffix 3. Other
	  	// channels show a toast and leave the callback pending.
	  	switch(enumChannel)
	  	{
	  		case Android_ChannelInfo.Enum_Channel.Channel_QiHu360_01:
	  		case Android_ChannelInfo.Enum_Channel.Channel_QiHu360_02:
	  		{
	  			string payType = "10";
		  		string productName = "测试商品" + iPayIndex;
	  			string productID = iPayIndex.ToString();
	  			string price = iPayIndex.ToString();
	  			string strOrderID = iPayIndex.ToString();
			  	string strBuyNum = "0";
			  	
			  	CallJava("sdk_Pay", payType, productName, productID, price, strOrderID, strBuyNum);
	  		}
	  		break;
	  		default:
	  		{
		  		Toast("无可用支付渠道，请稍后再试");
	  		}
	  		
	  		break;
	  	}
	  }
	  
	  /// <summary>
	  /// 支付成功
	  /// </summary>
	  public void PaySuccess(List<object> list)
		{
	  	// The list argument is ignored; the signature matches the TimeCounter callback in Pay_Lua.
	  	// It goes through instance rather than this.
	  	instance.ShowMessage1("54486792");
		}
	  
	  /// <summary>
	  /// 回调支付结果（自有渠道、爱游戏、沃商店、360）
	  /// </summary>
	  /// <param name="result"></param>
	  public void ShowMessage1(string result)
	  {
	  	// Null, empty or unknown codes count as Lose. Only the two codes checked below give
	  	// Success or Cancel.
	  	Enum_PayResult enumPayResult = Enum_PayResult.Lose;
	  	if(!string.IsNullOrEmpty(result))
	  	{
		  	if(result.Equals("54486792"))
		  	{
		  		enumPayResult = Enum_PayResult.Success;
		  	}
		  	else if(result.Equals("25682782"))
		  	{
		  		enumPayResult = Enum_PayResult.Cancel;
		  		
		  	}
		  	else
		  	{
		  		enumPayResult = Enum_PayResult.Lose;
		  	}
	  	}
	  	
	  	//真实结果
	  	if(model.action_PayCallback != null)
	  	{
	  		// The callback fires before it is cleared. A second result with no new request then
	  		// finds nothing to call.
	  		model.action_PayCallback(model.table_Params, enumPayResult);
	  		model.table_Params = null;
	  		model.action_PayCallback = null;
	  	}
	  	
	  	if(Application.platform == RuntimePlatform.Android)
	  	{
		  	// On Android the pay state is reset for every result. Only Cancel and Lose also call
		  	// the Lua function CallSDK_Android_Pay_Again.
		  	CallJava("SG_ResetPay");
		  
		  	if(enumPayResult == Enum_PayResult.Cancel || enumPayResult == Enum_PayResult.Lose)
		  	{
			  	Debug.Log(">>>>>>>>>>>>>>>>CallSDK_Android_Pay_Again");
			  	
			  	AppTools.CallLuaFunction(AppTools.LuaScript_Data_Pay, "CallSDK_Android_Pay_Again");
			  }
	  	}
	  }
	  
	  /// <summary>
	  /// 爱游戏支付错误回调
	  /// </summary>
	  /// <param name="code"></param>
	  public void PayError(string code)
		{
			// A non-numeric code throws FormatException before the callback runs. An undefined
			// number is still cast, and its ToString then shows the number itself.
			int c = int.Parse(code);
			
			Android_Tools.Enum_ErrorCode errorCode = (Android_Tools.Enum_ErrorCode)c;
			
			Toast(errorCode.ToString());
			
			if(model.action_PayCallback != null)
	  	{
	  		// Any error code is reported to the caller as Lose, then the stored callback is
	  		// cleared.
	  		model.action_PayCallback(model.table_Params, Enum_PayResult.Lose);
	  		model.table_Params = null;
	  		model.action_PayCallback = null;
	  	}
		}
		
	  /// <summary>
	  /// 销毁游戏（自有渠道）
	  /// </summary>
	  public static void DestroyGame()
	  {
	  	// Silently does nothing when no instance exists, or off Android where jo is null.
	  	if(instance != null)
	  		instance.CallJava(Android_Tools.Enum_SDK_FunctionName.OnDestroyGame.ToString());
	  }
 
	  /// <summary>
	  /// 更多游戏（自有合作项目、所有渠道）
	  /// </summary>
	  public void MoreGame()
	  {
	  	if(Application.platform == RuntimePlatform.Android)
	  	{
	  		CallJava(Android_Tools.Enum_SDK_FunctionName.OnMoreGame.ToString());
	  	}
	  }
	  
	  /// <summary>
	  /// 退出（自有合作项目、所有渠道）
	  /// </summary>
	  public void QuitGame_SDK()
	  {
	  	// Outside Android the application quits directly through LuaTools, without any SDK dialog.
	  	if(Application.platform == RuntimePlatform.Android)//Not Editor
	  	{
	  		CallJava(Android_Tools.Enum_SDK_FunctionName.OnExitGame.ToString());
	  	}else
	  	{
	  		LuaTools.ApplicationQuit();
	  	}
	  }
	  
	  /// <summary>
	  /// 拨打客服电话
	  /// </summary>
	  /// <param name="phoneNum"></param>
		public void Call_KeFu(string phoneNum)
		{
			// Has no platform check of its own; the call is dropped whenever jo is null.
			CallJava("call_KeFu", phoneNum);
		}
		
		/// <summary>
		/// 获得usimType（自有渠道）
		/// </summary>
		public void GetSimType_SDK_SG()
		{
			CallJava("getSimType");
		}
	
		/// <summary>
		/// 暂停sdk（第三方（360，91，百度多酷）, 自有合作项目）
		/// </summary>
		public void Pause_SDK()
		{
			// Only the five Channel_BaiDu_* values and Channel_SG_Base send sdk_Pause. Every other
			// channel does nothing.
			if(Application.platform == RuntimePlatform.Android)//Not Editor
			{
				switch(enumChannel)
				{
					//自有合作项目
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu:
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu01:
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_ShouJiZhuShou:
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_91:
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_TieBa:
				  case Android_ChannelInfo.Enum_Channel.Channel_SG_Base:
				  {
				  	CallJava("sdk_Pause");
				  	
				  }
				  break;
				}
			}
		}
		
		/// <summary>
		/// 调用自有渠道检测数数vip（自有渠道）
		/// </summary>
		private void CheckState_SGBase()
		{
			// Called from Init and limited to Channel_SG_Base.
			if(enumChannel == Android_ChannelInfo.Enum_Channel.Channel_SG_Base)
			{
				CallJava("sdk_checkState");
			}
		}

		//是否显示自有游戏退出界面（自有渠道）
		public void Callback_ShowGameQuit(string result)
		{
			// Null or empty input leaves the flag unchanged. "80043099" hides the quit screen; any
			// other non-empty value shows it.
			if(!string.IsNullOrEmpty(result))
			{
				//显示游戏基地退出界面
		  	if (result.Equals("54486792"))
		  	{
		  		isShowGameQuit = true;
			  	
		  	}
		  	//隐藏游戏基地退出界面
		  	else if (result.Equals("80043099"))
		  	{
		  		isShowGameQuit = false;
		  	}
		  	else
		  	{
		  		isShowGameQuit = true;
		  	}
			}
			
			Print.coutForce("isShowGameQuit " + isShowGameQuit, Enum_Cout_Type.Info, Enum_Author.BJ);
		}
		
		/// <summary>
	  /// 更多游戏返回结果回调(自有合作项目)
	  /// </summary>
	  /// <param name="result"></param>
		private void Callback_HaveMoreGame(string result)
	  {
	  	// Uses the same decoding as Callback_ShowGameQuit: "80043099" gives false, other non-empty
	  	// values give true, and empty input leaves the flag unchanged.
	  	if(!string.IsNullOrEmpty(result))
	  	{
		  	if (result.Equals("54486792"))
		  	{
		  		isHaveMoreGame = true;
			}
		  	else if (result.Equals("80043099"))
		  	{
		  		isHaveMoreGame = false;
			}
		  	else
		  	{
		  		isHaveMoreGame = true;
		  	}
	  	}
	  	
	  	Print.coutForce("isHaveMoreGame " + isHaveMoreGame, Enum_Cout_Type.Info, Enum_Author.BJ);
			
		}

		/// <summary>
		/// 游戏基地退出回调
		/// </summary>
		public void CallSDK_Quit2_YXJD()
		{
			GodBLL.CallSDK_Quit2_YXJD();
	  }
	  
	  /// <summary>
	  /// 确认退出游戏(自有合作项目、第三方（360，91，百度多酷）)
	  /// </summary>
	  /// <param name="useless"></param>
	  public void DoQuitGame(string useless)
	  {
	  	// The string argument is ignored.
	  	LuaTools.ApplicationQuit();
	  }
	  
	  /// <summary>
	  /// 取消退出游戏(自有合作项目、第三方（360，91，百度多酷）)
	  /// </summary>
	  /// <param name="useless"></param>
	  public void CancelQuitGame(string useless)
	  {
	  	// The string argument is ignored.
	  	GodBLL.instance.CancelQuit_SDK();
	  }
	  
	  /// <summary>
	  /// 游戏是否需要调用游戏退出界面
	  /// </summary>
	  /// <returns></returns>
	  public bool IsNeetCallChannelQuit()
	  {
	  	// Returns true for the five Channel_BaiDu_* values, the same set IsBaiDu checks. Pause_SDK
	  	// uses that set plus Channel_SG_Base.
	  	switch(enumChannel)
		{
			//自有合作项目
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu:
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu01:
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_ShouJiZhuShou:
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_91:
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_TieBa:
	  	{
	  		return true;
	  	}
	  }
	  	return false;
	  }
	  
	  /// <summary>
	  /// 是否是百度渠道
	  /// </summary>
	  /// <returns></returns>
	  public bool IsBaiDu()
	  {
	  	switch(enumChannel)
		{
			//自有合作项目
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu:
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu01:
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_ShouJiZhuShou:
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_91:
			case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_TieBa:
	  	{
	  		return true;
	  	}
	  }
	  	return false;
	  }
	  
	  
	  //自定义360的OrderID
	  private static string strKeyOrderID = Enum_PlayerPrefsKey.Key360OrderID.ToString();
	  
	  /// <summary>
	  /// 获取自定义OrderID
	  /// </summary>
	  public static int GetOrderIDAndAdd()
	  {
	  	// Returns the stored counter, or 1 when none exists, and saves the counter plus one. For
	  	// example, the first call returns 1 and stores 2, and the next returns 2. Past
	  	// int.MaxValue the unchecked addition wraps to int.MinValue.
	  	int iOrderID = 1;
	  	if(PlayerPrefs.HasKey(strKeyOrderID))
	  	{
	  		iOrderID = PlayerPrefs.GetInt(strKeyOrderID);
	  	}
	  	
	  	int iRetiurn = iOrderID;
	  	
	  	iOrderID += 1;
	  	
	  	PlayerPrefs.SetInt(strKeyOrderID, iOrderID);
	  	PlayerPrefs.Save();
	  	
		return iRetiurn;
	  }

		#endregion

		#region Coroutine
		
		/// <summary>
		/// 加载数据
		/// </summary>
		/// <returns></returns>
		IEnumerator Coroutine_LoadData_SG()
		{
			// Ends at once off Android. On Android it waits 1.5 s before sending SG_InitData.
			if(Application.platform != RuntimePlatform.Android)
		  	{
		  		yield break;
		  	}
			
			yield return new WaitForSeconds(1.5f);
			
			CallJava("SG_InitData");
		}
		
		#region SendMessageToJava
		
		/// <summary>
		/// 接受游戏工程师写的 PushType 字符串（自有渠道）
		/// </summary>
		/// <param name="param"></param>
		public void ReceiveData_DormeTec_PushType(string param)
		{
			// Any parse failure, including null input, sets the push type to 0 instead of
			// throwing.
			try
			{
				model.sg_iPushType = int.Parse(param);
				Print.coutForce("Parse push type sucdess!~ model.sg_iPushType is " + model.sg_iPushType, Enum_Cout_Type.Info, Enum_Author.BJ);
			}catch
			{
				model.sg_iPushType = 0;
				Print.coutForce("Parse push type error!~ model.sg_iPushType is " + model.sg_iPushType, Enum_Cout_Type.Error, Enum_Author.BJ);
			}		
	  }
		
		/// <summary>
		/// 接收数据
		/// </summary>
		/// <param name="param"></param>
		public void ReceiveData_DormeTec(string param)
		{
			Print.coutForce("Call SetData_DormeTec01() " + param, Enum_Cout_Type.Info, Enum_Author.BJ);
			
			// The payload is '*'-separated. At least four fields are required and a fifth, the
			// push type, is optional. For example, "1*2*0*1*3" gives package type "1", pay type
			// "2", signature flag "0", pause "1" and push type 3. With fewer than four fields,
			// IndexOutOfRangeException is thrown before isGetData_SG is set.
			string[] arrString = param.Split('*');
			
			SetData_DormeTec(arrString[0], arrString[1], arrString[2], arrString[3]);
			
			if(arrString.Length > 4)
			{
				ReceiveData_DormeTec_PushType(arrString[4]);
			}
			
			AppTools.isGetData_SG = true;
			
		}
		
		
		
		#endregion
		#endregion
		
		#region SG
		
		/// <summary>
		/// 设置松哥数据  packageType 0 自有 1 联运, payType 0 不启动 1 联运, isQianMing 0 不启动 1 启动
		/// </summary>
		private void SetData_DormeTec(string packageType, string strPayType, string isQianMing, string strPausePay)
		{
			// Lower-casing lets "NULL" and "Null" match the "null" checks below. Those
			// placeholders are replaced with defaults of "0", "1" and "0".
			model.sg_strPackageType = packageType.ToLower();
	  		model.sg_strPayType = strPayType.ToLower();
	  		model.sg_strQianMing = isQianMing.ToLower();
	  		model.sg_isPausePay = false;
	  		
	  		string strNull = "null";
	  		
	  		if(model.sg_strPackageType.Equals(strNull))
	  		{
	  			model.sg_strPackageType = "0";
	  		}
	  		
	  		if(model.sg_strPayType.Equals(strNull))
	  		{
	  			model.sg_strPayType = "1";
	  		}
	  		
	  		if(model.sg_strQianMing.Equals(strNull))
	  		{
	  			model.sg_strQianMing = "0";
	  		}
	  		
	  		// TryParse writes straight into the model field; a failed parse leaves 0.
	  		bool isParse = int.TryParse(model.sg_strPackageType, out model.sg_iPackageType);
	  		
	  		if(!isParse)
	  		{
	  			model.sg_iPackageType = 0;
	  		}
	  		
	  		// Only the exact value "1" pauses payment; anything else re-enables it.
	  		if(!string.IsNullOrEmpty(strPausePay) && strPausePay.Equals("1"))
	  		{
	  			model.sg_isPausePay = true;
	  			Print.coutForce("Pay channel is closed!~", Enum_Cout_Type.Info, Enum_Author.BJ);
	  		}else
	  		{
	  			model.sg_isPausePay = false;
	  		}
	  		
	  		// An empty pay type skips the routing below. The current pay channels are still saved
	  		// and the price key recomputed.
	  		if(!string.IsNullOrEmpty(model.sg_strPayType))
	  		{
	  			// An unparsable pay type counts as 1. Values 0 to 2 are cast directly; anything
	  			// else becomes CMCC_YXJD. For example, "7" gives CMCC_YXJD and fills the slots the
	  			// same way as case 1.
	  			int iPayType = 1;
	  			isParse = int.TryParse(model.sg_strPayType, out iPayType);
	  			if(!isParse)
		  		{
		  			iPayType = 1;
		  		}
		  		
		  		if(iPayType >= 0 && iPayType <= 2)
		  		{
		  			model.sg_enumPayChannel = (Android_Tools.Enum_PayChannel_SG)iPayType;
		  		}else
		  		{
		  			model.sg_enumPayChannel = Android_Tools.Enum_PayChannel_SG.CMCC_YXJD;
		  		}
			  	
				switch(iPayType)
				{
					case 0:
					{
						instance.arrEnumPayChannel[0] = Android_Tools.Enum_PayChannel.CMCC_MM;
				  		instance.arrEnumPayChannel[1] = Android_Tools.Enum_PayChannel.CUCC_WoStore;
				  		instance.arrEnumPayChannel[2] = Android_Tools.Enum_PayChannel.CTCC_LoveGame;
					}
					break;
					case 1:
					{
						instance.arrEnumPayChannel[0] = Android_Tools.Enum_PayChannel.CMCC_YouXiJiDi;
				  		instance.arrEnumPayChannel[1] = Android_Tools.Enum_PayChannel.CUCC_WoStore;
				  		instance.arrEnumPayChannel[2] = Android_Tools.Enum_PayChannel.CTCC_LoveGame;
					}
					break;
					case 2:
					{
						instance.arrEnumPayChannel[0] = Android_Tools.Enum_PayChannel.ChannelSDK;
				  		instance.arrEnumPayChannel[1] = Android_Tools.Enum_PayChannel.ChannelSDK;
				  		instance.arrEnumPayChannel[2] = Android_Tools.Enum_PayChannel.ChannelSDK;
					}
					break;
					default:
					{
						instance.arrEnumPayChannel[0] = Android_Tools.Enum_PayChannel.CMCC_YouXiJiDi;
				  		instance.arrEnumPayChannel[1] = Android_Tools.Enum_PayChannel.CUCC_WoStore;
				  		instance.arrEnumPayChannel[2] = Android_Tools.Enum_PayChannel.CTCC_LoveGame;
					}
					break;
				}
	  		}
	  		
	  		// Saved so that LoadPayChannel restores these slots on the next start, before fresh
	  		// data arrives.
	  		SavePayChannel();		
	  		
	  		string strLog = string.Format("CMCC Pay is {0}, CUCC Pay is {1}, CTCC Pay is {2}", instance.arrEnumPayChannel[0].ToString(),
	  			instance.arrEnumPayChannel[1].ToString(), instance.arrEnumPayChannel[2].ToString());
	  		
	  		Print.coutForce(strLog, Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");

	  		// Runs after sg_enumPayChannel is updated, because the Channel_SG_Base branch of
	  		// SetPriceKey reads it.
	  		SetPriceKey();

		}
		
		/// <summary>
		/// Picks model.strPriceKey from the channel, the SIM type and the pay channel. For example,
		/// Channel_SG_Base with a CMCC SIM and pay channel Start gives "Price_SG_LoveGameSelf",
		/// while CMCC_YXJD gives "Price_SG". SIM values not listed leave the key unchanged.
		/// </summary>
		private void SetPriceKey()
		{
			switch(enumChannel)
			{
				case Android_ChannelInfo.Enum_Channel.Channel_CUCC_WoStore:
			  	case Android_ChannelInfo.Enum_Channel.Channel_CTCC_LoveGame:
			  	{
		  			model.strPriceKey = "Price_SG_LoveGameSelf";
			  	}
			  	break;
			  	case Android_ChannelInfo.Enum_Channel.Channel_SG_Base:
			  	{
					switch(enumChannel_sg)
					{
						case Android_ChannelInfo.Enum_Channel.Channel_CUCC_WoStore:
					  	case Android_ChannelInfo.Enum_Channel.Channel_CTCC_LoveGame:
					  	{
				  			model.strPriceKey = "Price_SG_LoveGameSelf";
					  	}
					  	break;
					  	default:
					  	{
							switch(enumSimType)
							{
								case Android_Tools.Enum_SimType.CMCC:
								{
									if(model.sg_enumPayChannel == Android_Tools.Enum_PayChannel_SG.CMCC_YXJD)
										model.strPriceKey = "Price_SG";
									else
										model.strPriceKey = "Price_SG_LoveGameSelf";
								}
								break;
								//沃商店
								case Android_Tools.Enum_SimType.CUCC:
								case Android_Tools.Enum_SimType.CTCC:
								{
									model.strPriceKey = "Price_SG_LoveGameSelf";
								}
								break;
								case Android_Tools.Enum_SimType.None:
								{
									model.strPriceKey = "Price_SG_LoveGameSelf";
								}
								break;
							}	
						}
				  		break;
					}	
			  	}
			  	break;
				default:
		  		{
					switch(enumSimType)
					{
						case Android_Tools.Enum_SimType.CMCC:
						{
							model.strPriceKey = "Price_SG";
						}
						break;
						//沃商店
						case Android_Tools.Enum_SimType.CUCC:
						case Android_Tools.Enum_SimType.CTCC:
						{
							model.strPriceKey = "Price_SG_LoveGameSelf";
						}
						break;
						case Android_Tools.Enum_SimType.None:
						{
							model.strPriceKey = "Price_SG";
						}
						break;
					}	
				}
		  		break;
			}
			
			Print.coutForce("SetPriceKey() >> " + model.strPriceKey, Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");
		}
	  
	  /// <summary>
	  /// Needs a live instance. Slots are stored as integers under the CMCC, CUCC and CTCC keys, in
	  /// that order.
	  /// </summary>
	  private static void SavePayChannel()
	  {
		  string strKey = Enum_PlayerPrefsKey.Key_PayChannel_CMCC.ToString();
		  PlayerPrefs.SetInt(strKey, (int)instance.arrEnumPayChannel[0]);
		  
		  strKey = Enum_PlayerPrefsKey.Key_PayChannel_CUCC.ToString();
		  PlayerPrefs.SetInt(strKey, (int)instance.arrEnumPayChannel[1]);
		  
		  strKey = Enum_PlayerPrefsKey.Key_PayChannel_CTCC.ToString();
		  PlayerPrefs.SetInt(strKey, (int)instance.arrEnumPayChannel[2]);
		  
		  PlayerPrefs.Save();
		  
	  }
	  
	  /// <summary>
	  /// Needs ins, which is why Start assigns it first. Missing keys fall back to None,
	  /// CUCC_WoStore and CTCC_LoveGame.
	  /// </summary>
	  private static void LoadPayChannel()
	  {
		  string strKey = Enum_PlayerPrefsKey.Key_PayChannel_CMCC.ToString();
		  if(PlayerPrefs.HasKey(strKey))
		  {
		  	instance.arrEnumPayChannel[0] = (Android_Tools.Enum_PayChannel)PlayerPrefs.GetInt(strKey);
		  }else
		  {
		  	instance.arrEnumPayChannel[0] = Android_Tools.Enum_PayChannel.None;
		  }
		  
		  strKey = Enum_PlayerPrefsKey.Key_PayChannel_CUCC.ToString();
		  if(PlayerPrefs.HasKey(strKey))
		  {
		  	instance.arrEnumPayChannel[1] = (Android_Tools.Enum_PayChannel)PlayerPrefs.GetInt(strKey);
		  }else
		  {
		  	instance.arrEnumPayChannel[1] = Android_Tools.Enum_PayChannel.CUCC_WoStore;
		  }
		  
		  strKey = Enum_PlayerPrefsKey.Key_PayChannel_CTCC.ToString();
		  if(PlayerPrefs.HasKey(strKey))
		  {
		  	instance.arrEnumPayChannel[2] = (Android_Tools.Enum_PayChannel)PlayerPrefs.GetInt(strKey);
		  }else
		  {
		  	instance.arrEnumPayChannel[2] = Android_Tools.Enum_PayChannel.CTCC_LoveGame;
		  }
		  
		   
	  }
	  
	  #endregion
	  
		/// <summary>
    /// 在安卓端显示提示信息
    /// </summary>
    /// <param name="info">提示内容</param>
    public static void Toast(string info)
    {
    	// The Java toast is shown only on Android, with an instance and non-empty text. The
    	// message is logged in every case.
    	if(instance != null)
    	{
		    if (Application.platform == RuntimePlatform.Android && !string.IsNullOrEmpty(info))//Not Editor
		    {
		    	instance.CallJava("ShowToast", info);
		    }
    	}
    	
	    Debug.Log("info " + info);
    }
	  
	  /// <summary>
	  /// 显示当前渠道
	  /// </summary>
	  public static void Toast_ShowChannel()
	  {
	  	// Reads instance directly, so it needs a live instance.
	  	Debug.Log("channel " + instance.enumChannel);
	  	Toast(instance.enumChannel.ToString());
	  }
	
	  #region Call Java
	  
	  /// <summary>
    /// 正常、优雅的请求 Java 做事情，但是Java需提前定义方法，这种方式可以不用传参数
    /// </summary>
    /// <param name="method">函数名称</param>
    public void CallJava(string method)
    {
    	// Each overload forwards to jo.Call only when jo exists. The Java method has to accept
    	// that number of string arguments, and a mismatch shows up only at runtime.
    	if(jo != null)
    		jo.Call(method);
		}

    /// <summary>
    /// 正常、优雅的请求 Java 做事情，但是Java需提前定义方法，这种方式可以直接传一个参数
    /// </summary>
    /// <param name="method">函数名称</param>
    /// <param name="param1">参数</param>
    public void CallJava(string method, string param1)
    {
    	if(jo != null)
    		jo.Call(method, param1);
    }

    /// <summary>
    /// 正常、优雅的请求 Java 做事情，但是Java需提前定义方法，这种方式可以直接传两个参数
    /// </summary>
    /// <param name="method">函数名称</param>
    /// <param name="param1">参数1</param>
    /// <param name="param2">参数2</param>
    public void CallJava(string method, string param1, string param2)
    {
    	if(jo != null)
    		jo.Call(method, param1, param2);
    }

    /// <summary>
    /// 正常、优雅的请求 Java 做事情，但是Java需提前定义方法，这种方式可以直接传三个参数
    /// </summary>
    /// <param name="method">函数名称</param>
    /// <param name="param1">参数1</param>
    /// <param name="param2">参数2</param>
    /// <param name="param3">参数3</param>
    public void CallJava(string method, string param1, string param2, string param3)
    {
    	if(jo != null)
    		jo.Call(method, param1, param2, param3);
    }

    /// <summary>
    /// 正常、优雅的请求 Java 做事情，但是Java需提前定义方法，这种方式可以直接传四个参数
    /// </summary>
    /// <param name="method">函数名称</param>
    /// <param name="param1">参数1</param>
    /// <param name="param2">参数2</param>
    /// <param name="param3">参数3</param>
    /// <param name="param4">参数4</param>
    public void CallJava(string method, string param1, string param2, string param3, string param4)
    {
    	if(jo != null)
    		jo.Call(method, param1, param2, param3, param4);
    }
    
    /// <summary>
    /// 正常、优雅的请求 Java 做事情，但是Java需提前定义方法，这种方式可以直接传六个参数
    /// </summary>
    /// <param name="method">函数名称</param>
    /// <param name="param1">参数1</param>
    /// <param name="param2">参数2</param>
    /// <param name="param3">参数3</param>
    /// <param name="param4">参数4</param>
    /// <param name="param5">参数5</param>
    /// <param name="param6">参数6</param>
    public void CallJava(string method, string param1, string param2, string param3, string param4, string param5, string param6)
    {
    	if(jo != null)
    		jo.Call(method, param1, param2, param3, param4, param5, param6);
    }
    
    /// <summary>
    /// 正常、优雅的请求 Java 做事情，但是Java需提前定义方法，这种方式可以直接传八个参数
    /// </summary>
    /// <param name="method">函数名称</param>
    /// <param name="param1">参数1</param>
    /// <param name="param2">参数2</param>
    /// <param name="param3">参数3</param>
    /// <param name="param4">参数4</param>
    /// <param name="param5">参数5</param>
    /// <param name="param6">参数6</param>
    /// <param name="param7">参数7</param>
    /// <param name="param8">参数8</param>
    public void CallJava(string method, string param1, string param2, string param3, string param4, string param5, string param6, string param7, string param8)
    {
    	if(jo != null)
    		jo.Call(method, param1, param2, param3, param4, param5, param6, param7, param8);
    }
    
    #region Debug 已测试

    /// <summary>
    /// 更改支付渠道（调试代码）（自有渠道）
    /// </summary>
    /// <param name="packageType"></param>
    /// <param name="payType"></param>
    public void DebugTools_ChangePayChannel(string packageType, string payType)
    {
    	// Goes through the same path as received data, with the signature and pause flags forced
    	// to "0". It therefore also clears a pause and saves the resulting pay channels.
    	Print.coutForce("DebugMode_ChangePayChannel() 是测试函数，上线不要调用!~", Enum_Cout_Type.Error, Enum_Author.BJ);
    	
    	if(packageType == null)
			{
				packageType = "0";
			}
    	
    	SetData_DormeTec(packageType, payType, "0", "0");
    }
	  
	  /// <summary>
	  /// 更改显示游戏退出界面(调试代码)（自有渠道、自有合作项目）
	  /// </summary>
	  public void DebugTools_ChangeState_SGSDK(bool isShowGameQuit, bool isHaveMoreGame)
	  {
	  	Print.coutForce("DebugTools_ChangeState_SGSDK() 是测试函数，上线不要调用!~", Enum_Cout_Type.Error, Enum_Author.BJ);
	  	// Overwrites both flags directly, skipping the result-code parsing.
	  	this.isShowGameQuit = isShowGameQuit;
	  	this.isHaveMoreGame = isHaveMoreGame;
	  	
	  	Print.coutForce("isShowGameQuit: " + isShowGameQuit + " / isHaveMoreGame: " + isHaveMoreGame, Enum_Cout_Type.Info, Enum_Author.BJ);
	  }
	
	  #endregion
	
	  #endregion
	  
	  
	  #region 服务器订单号获取
	  
	  /// <summary>
	  /// 获取自定义OrderID
	  /// </summary>
	  public static string GetOrderID()
	  {
		// Format "N" gives 32 hexadecimal digits with no hyphens. This id is independent of the
		// PlayerPrefs counter in GetOrderIDAndAdd.
		return System.Guid.NewGuid().ToString("N");
	  }
	  
	  #endregion
	  
	}
}

/*
 * Publishes the Enum_Channel enumeration to Lua scripts as a library of named getters, plus a
 * function that turns a Lua number into an Enum_Channel. A caller passes a Lua state pointer to
 * Register, which hands the library name, the enum's Type and the static enums table to
 * LuaScriptMgr.RegisterLib. After that, each table entry maps a Lua-visible name to a private
 * callback. When Lua invokes one, it pushes a single enum value onto that state's stack and
 * reports one result. Nothing is shared between calls except the read-only method table, so the
 * callbacks need no call order.
 */
using System;
using LuaInterface;

/// <summary>
/// Binding class that publishes the members of dradevan.Tools.android.Android_ChannelInfo.Enum_Channel
/// to Lua as read-only named values, plus one conversion from a number. It holds no state beyond
/// the static method table, so registering it again only rebuilds the same library.
/// </summary>
public class dradevan_Tools_android_Android_ChannelInfo_Enum_ChannelWrap
{
	/// <summary>
	/// Empty instance constructor: every member that does work is static, so an instance carries no
	/// data and creating one has no effect on registration.
	/// </summary>
	public dradevan_Tools_android_Android_ChannelInfo_Enum_ChannelWrap()
	{
	}

	/// <summary>
	/// Maps each Lua-visible name to the callback that produces its value. Each string must match
	/// its delegate by hand. The compiler checks that every referenced method exists, but not that
	/// the string and the member pushed inside the method agree, so a mismatched pair would
	/// silently publish the wrong value under a name. The static initializer fills this array
	/// before any static member is first used, so Register always sees it populated. Adding a
	/// channel means adding both a getter and an entry here.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]{new LuaMethod("Channel_Unknow", GetChannel_Unknow), new LuaMethod("Channel_PingShen", GetChannel_PingShen), new LuaMethod("Channel_CUCC_WoStore", GetChannel_CUCC_WoStore), new LuaMethod("Channel_CTCC_LoveGame", GetChannel_CTCC_LoveGame), new LuaMethod("Channel_CMCC_MM", GetChannel_CMCC_MM), new LuaMethod("Channel_CMCC_YouXiJiDi", GetChannel_CMCC_YouXiJiDi), new LuaMethod("Channel_OPPO", GetChannel_OPPO), new LuaMethod("Channel_Tencent_YYB", GetChannel_Tencent_YYB), new LuaMethod("Channel_Tencent_ShuaJiJingLing", GetChannel_Tencent_ShuaJiJingLing), new LuaMethod("Channel_Tencent_AppStore", GetChannel_Tencent_AppStore), new LuaMethod("Channel_Tencent_GameCenter", GetChannel_Tencent_GameCenter), new LuaMethod("Channel_Tencent_TMS_GameCenter", GetChannel_Tencent_TMS_GameCenter), new LuaMethod("Channel_Tencent_TMS_AppStore", GetChannel_Tencent_TMS_AppStore), new LuaMethod("Channel_Tencent_Browser", GetChannel_Tencent_Browser), new LuaMethod("Channel_Tencent_YYB1_HW_AppStore", GetChannel_Tencent_YYB1_HW_AppStore), new LuaMethod("Channel_Tencent_YYB3_HW_GameCenter", GetChannel_Tencent_YYB3_HW_GameCenter), new LuaMethod("Channel_Tencent_QZone", GetChannel_Tencent_QZone), new LuaMethod("Channel_Tencent_MobileQQ", GetChannel_Tencent_MobileQQ), new LuaMethod("Channel_Tencent_QLiFang", GetChannel_Tencent_QLiFang), new LuaMethod("Channel_Tencent_Video", GetChannel_Tencent_Video), new LuaMethod("Channel_Tencent_News", GetChannel_Tencent_News), new LuaMethod("Channel_QiHu360_01", GetChannel_QiHu360_01), new LuaMethod("Channel_BaiDu_DuoKu", GetChannel_BaiDu_DuoKu), new LuaMethod("Channel_QiHu360_02", GetChannel_QiHu360_02), new LuaMethod("Channel_BaiDu_DuoKu01", GetChannel_BaiDu_DuoKu01), new LuaMethod("Channel_XiaoMi", GetChannel_XiaoMi), new LuaMethod("Channel_WanDouJia", GetChannel_WanDouJia), new LuaMethod("Channel_AnZhi", GetChannel_AnZhi), new LuaMethod("Channel_YouKu", GetChannel_YouKu), new LuaMethod("Channel_LeTV", GetChannel_LeTV), new LuaMethod("Channel_PPS_Main", GetChannel_PPS_Main), new LuaMethod("Channel_PPS_ActivityCenter", GetChannel_PPS_ActivityCenter), new LuaMethod("Channel_PPS_App_PushWindow", GetChannel_PPS_App_PushWindow), new LuaMethod("Channel_PPS_App_Center", GetChannel_PPS_App_Center), new LuaMethod("Channel_PPS_Apps_VideoPushWindow", GetChannel_PPS_Apps_VideoPushWindow), new LuaMethod("Channel_PPS_App_JiaoCha", GetChannel_PPS_App_JiaoCha), new LuaMethod("Channel_PPS_Apps_JiaoCha", GetChannel_PPS_Apps_JiaoCha), new LuaMethod("Channel_PPS_SouSuo", GetChannel_PPS_SouSuo), new LuaMethod("Channel_PPS_WaiBu", GetChannel_PPS_WaiBu), new LuaMethod("Channel_Coolpad", GetChannel_Coolpad), new LuaMethod("Channel_vivo", GetChannel_vivo), new LuaMethod("Channel_JinLi", GetChannel_JinLi), new LuaMethod("Channel_JinLiAoRuan", GetChannel_JinLiAoRuan), new LuaMethod("Channel_HuaWei", GetChannel_HuaWei), new LuaMethod("Channel_Lenovo_AppStore", GetChannel_Lenovo_AppStore), new LuaMethod("Channel_Lenovo_GameCenter", GetChannel_Lenovo_GameCenter), new LuaMethod("Channel_4399", GetChannel_4399), new LuaMethod("Channel_UC", GetChannel_UC), new LuaMethod("Channel_SouGou_YouXiDaTing", GetChannel_SouGou_YouXiDaTing), new LuaMethod("Channel_SouGou_AppStore", GetChannel_SouGou_AppStore), new LuaMethod("Channel_SouGou_SouSuo", GetChannel_SouGou_SouSuo), new LuaMethod("Channel_SouGou_ShouJiZhuShou", GetChannel_SouGou_ShouJiZhuShou), new LuaMethod("Channel_SouGou_ShuRuFa", GetChannel_SouGou_ShuRuFa), new LuaMethod("Channel_SouGou_Browser", GetChannel_SouGou_Browser), new LuaMethod("Channel_SouHu", GetChannel_SouHu), new LuaMethod("Channel_PPZhuShou", GetChannel_PPZhuShou), new LuaMethod("Channel_PPTV01", GetChannel_PPTV01), new LuaMethod("Channel_JinShan", GetChannel_JinShan), new LuaMethod("Channel_SuNing", GetChannel_SuNing), new LuaMethod("Channel_UUCun", GetChannel_UUCun), new LuaMethod("Channel_JingTangYouXiBao", GetChannel_JingTangYouXiBao), new LuaMethod("Channel_ZhangMeng", GetChannel_ZhangMeng), new LuaMethod("Channel_OuPeng", GetChannel_OuPeng), new LuaMethod("Channel_DangLe", GetChannel_DangLe), new LuaMethod("Channel_QianChi", GetChannel_QianChi), new LuaMethod("Channel_YingYongHui", GetChannel_YingYongHui), new LuaMethod("Channel_NDuoWang", GetChannel_NDuoWang), new LuaMethod("Channel_Sina", GetChannel_Sina), new LuaMethod("Channel_ShangHaiYuKu", GetChannel_ShangHaiYuKu), new LuaMethod("Channel_NingMengZhuShou", GetChannel_NingMengZhuShou), new LuaMethod("Channel_KuWo", GetChannel_KuWo), new LuaMethod("Channel_KuGou", GetChannel_KuGou), new LuaMethod("Channel_SiKai_Store", GetChannel_SiKai_Store), new LuaMethod("Channel_SiKai_Game", GetChannel_SiKai_Game), new LuaMethod("Channel_FengXing", GetChannel_FengXing), new LuaMethod("Channel_MeiTu", GetChannel_MeiTu), new LuaMethod("Channel_MeiZu", GetChannel_MeiZu), new LuaMethod("Channel_LvAnWangLuo3636", GetChannel_LvAnWangLuo3636), new LuaMethod("Channel_BaoFengYingYin", GetChannel_BaoFengYingYin), new LuaMethod("Channel_WuHanShouMeng", GetChannel_WuHanShouMeng), new LuaMethod("Channel_JiFeng", GetChannel_JiFeng), new LuaMethod("Channel_TianTianGameCenter", GetChannel_TianTianGameCenter), new LuaMethod("Channel_ChangShaJuFeng", GetChannel_ChangShaJuFeng), new LuaMethod("Channel_Alibaba", GetChannel_Alibaba), new LuaMethod("Channel_ChongChongGame", GetChannel_ChongChongGame), new LuaMethod("Channel_ZhuoYiShiChang", GetChannel_ZhuoYiShiChang), new LuaMethod("Channel_Samsung", GetChannel_Samsung), new LuaMethod("Channel_JJ_JingJi", GetChannel_JJ_JingJi), new LuaMethod("Channel_ZhongXingJiuGe", GetChannel_ZhongXingJiuGe), new LuaMethod("Channel_SuZhouManPin", GetChannel_SuZhouManPin), new LuaMethod("Channel_DianXinWeiMi", GetChannel_DianXinWeiMi), new LuaMethod("Channel_ShangHaiYiWan", GetChannel_ShangHaiYiWan), new LuaMethod("Channel_XiaoLaJiao", GetChannel_XiaoLaJiao), new LuaMethod("Channel_CTCC_LoveGame01", GetChannel_CTCC_LoveGame01), new LuaMethod("Channel_LuoKuang", GetChannel_LuoKuang), new LuaMethod("Channel_BaiDu_ShouJiZhuShou", GetChannel_BaiDu_ShouJiZhuShou), new LuaMethod("Channel_BaiDu_91", GetChannel_BaiDu_91), new LuaMethod("Channel_BaiDu_TieBa", GetChannel_BaiDu_TieBa), new LuaMethod("Channel_DuoWeiMobile", GetChannel_DuoWeiMobile), new LuaMethod("Channel_XianXia", GetChannel_XianXia), new LuaMethod("Channel_Nubia", GetChannel_Nubia), new LuaMethod("Channel_PengYouWan", GetChannel_PengYouWan), new LuaMethod("Channel_PPTV", GetChannel_PPTV), new LuaMethod("Channel_HaiXin", GetChannel_HaiXin), new LuaMethod("Channel_UT1", GetChannel_UT1), new LuaMethod("Channel_UT2", GetChannel_UT2), new LuaMethod("Channel_UT3", GetChannel_UT3), new LuaMethod("Channel_ZT1", GetChannel_ZT1), new LuaMethod("Channel_ZT2", GetChannel_ZT2), new LuaMethod("Channel_ZT3", GetChannel_ZT3), new LuaMethod("Channel_songge", GetChannel_songge), new LuaMethod("Channel_mgc", GetChannel_mgc), new LuaMethod("Channel_tongchang", GetChannel_tongchang), new LuaMethod("Channel_jssg", GetChannel_jssg), new LuaMethod("Channel_zhangting", GetChannel_zhangting), new LuaMethod("Channel_feituo", GetChannel_feituo), new LuaMethod("Channel_tuowei", GetChannel_tuowei), new LuaMethod("Channel_YunYiSheng", GetChannel_YunYiSheng), new LuaMethod("Channel_FengDeYi", GetChannel_FengDeYi), new LuaMethod("Channel_XingSuiJiYi", GetChannel_XingSuiJiYi), new LuaMethod("Channel_SG_Base", GetChannel_SG_Base), new LuaMethod("IntToEnum", IntToEnum)};

	/// <summary>
	/// Entry point for exposing the enum. It must run on a valid Lua state before any script refers
	/// to the library name below. L is passed straight through and is not checked here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The dotted string is the library name that scripts use. It is supplied separately from
		// the typeof argument, so renaming or moving the enum needs both updated together. The
		// enums array is passed as built by the static initializer, without copying or filtering
		// here.
		LuaScriptMgr.RegisterLib(L, "dradevan.Tools.android.Android_ChannelInfo.Enum_Channel", typeof(dradevan.Tools.android.Android_ChannelInfo.Enum_Channel), enums);
	}

	/// <summary>
	/// MonoPInvokeCallback marks a method that native code calls through a delegate, so
	/// ahead-of-time compiled Mono targets can generate the reverse-call wrapper. Without it, such
	/// platforms fail at runtime when Lua invokes the function. Every callback in this class
	/// carries the attribute for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Unknow(IntPtr L)
	{
		// Reads the enum member and hands it to LuaScriptMgr.Push for the state L. Enum members
		// are compile-time constants, so the numeric value is embedded here when this file is
		// compiled, and a changed enum definition needs a rebuild to be reflected.
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Unknow);
		// The return value is the count of results the callback leaves on the Lua stack. One value
		// was pushed, so 1 tells Lua to take that single top value as the call's result. Returning
		// 0 would make the call yield nothing even though a value was pushed.
		return 1;
	}

	/// <summary>
	/// The getter never reads its arguments: whatever a script passes is left on the stack and
	/// ignored, and the same member comes back on every call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PingShen(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PingShen);
		return 1;
	}

	/// <summary>
	/// Like every getter here, this one is private, because no access modifier is given. Lua can
	/// reach it only through its delegate in the enums table, so a getter missing from the table is
	/// unreachable from scripts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_CUCC_WoStore(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_CUCC_WoStore);
		return 1;
	}

	/// <summary>
	/// Lua compares table keys case-sensitively, so scripts must use the exact spelling in enums,
	/// for example Channel_Unknow as written and not a corrected form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_CTCC_LoveGame(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_CTCC_LoveGame);
		return 1;
	}

	/// <summary>
	/// The parameter list (IntPtr L) and the int return match the delegate type named in the
	/// attribute. Changing either would stop the method group from converting when the enums table
	/// is built.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_CMCC_MM(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_CMCC_MM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_CMCC_YouXiJiDi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_CMCC_YouXiJiDi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_OPPO(IntPtr L)
	{
		// Pushes a fresh copy of the constant each call. A script that changes its local copy
		// doesn't affect the next call or other scripts.
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_OPPO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_YYB(IntPtr L)
	{
		// Several members share a name prefix and differ only by suffix. Each is a separate enum
		// member with its own getter, so copying a getter and forgetting to change the member name
		// would compile and push the wrong value.
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_YYB);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_ShuaJiJingLing(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_ShuaJiJingLing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_AppStore(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_AppStore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_GameCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_GameCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_TMS_GameCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_TMS_GameCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_TMS_AppStore(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_TMS_AppStore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_Browser(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_Browser);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_YYB1_HW_AppStore(IntPtr L)
	{
		// Names with numbered or layered suffixes still get their own table entry and getter. The
		// table string and the member accessed here must stay identical.
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_YYB1_HW_AppStore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_YYB3_HW_GameCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_YYB3_HW_GameCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_QZone(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_QZone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_MobileQQ(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_MobileQQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_QLiFang(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_QLiFang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_Video(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_Video);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Tencent_News(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Tencent_News);
		return 1;
	}

	/// <summary>
	/// Two members differ only by a numeric suffix; scripts select between them purely by the name
	/// string in enums, and nothing here links or orders them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_QiHu360_01(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_QiHu360_01);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_BaiDu_DuoKu(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_QiHu360_02(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_QiHu360_02);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_BaiDu_DuoKu01(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu01);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_XiaoMi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_XiaoMi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_WanDouJia(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_WanDouJia);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_AnZhi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_AnZhi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_YouKu(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_YouKu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_LeTV(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_LeTV);
		return 1;
	}

	/// <summary>
	/// The group of members sharing this prefix is handled no differently from the rest: one getter
	/// per member, each pushing one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_Main(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_Main);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_ActivityCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_ActivityCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_App_PushWindow(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_App_PushWindow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_App_Center(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_App_Center);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_Apps_VideoPushWindow(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_Apps_VideoPushWindow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_App_JiaoCha(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_App_JiaoCha);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_Apps_JiaoCha(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_Apps_JiaoCha);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_SouSuo(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_SouSuo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPS_WaiBu(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPS_WaiBu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Coolpad(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Coolpad);
		return 1;
	}

	/// <summary>
	/// Lower-case member names are published as written. Scripts must match that case exactly,
	/// because the table string is copied verbatim from the member name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_vivo(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_vivo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_JinLi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_JinLi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_JinLiAoRuan(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_JinLiAoRuan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_HuaWei(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_HuaWei);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Lenovo_AppStore(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Lenovo_AppStore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Lenovo_GameCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Lenovo_GameCenter);
		return 1;
	}

	/// <summary>
	/// A member name whose part after the underscore is all digits is still a valid Lua identifier
	/// as a whole, so scripts can use dotted access on it as with any other entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_4399(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_4399);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_UC(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_UC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SouGou_YouXiDaTing(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SouGou_YouXiDaTing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SouGou_AppStore(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SouGou_AppStore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SouGou_SouSuo(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SouGou_SouSuo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SouGou_ShouJiZhuShou(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SouGou_ShouJiZhuShou);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SouGou_ShuRuFa(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SouGou_ShuRuFa);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SouGou_Browser(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SouGou_Browser);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SouHu(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SouHu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPZhuShou(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPZhuShou);
		return 1;
	}

	/// <summary>
	/// This member and one without the numeric suffix further down are distinct. Each has its own
	/// getter and table entry, and swapping the two strings in enums would exchange the values
	/// scripts see.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPTV01(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPTV01);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_JinShan(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_JinShan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SuNing(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SuNing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_UUCun(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_UUCun);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_JingTangYouXiBao(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_JingTangYouXiBao);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ZhangMeng(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ZhangMeng);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_OuPeng(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_OuPeng);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_DangLe(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_DangLe);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_QianChi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_QianChi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_YingYongHui(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_YingYongHui);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_NDuoWang(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_NDuoWang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Sina(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Sina);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ShangHaiYuKu(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ShangHaiYuKu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_NingMengZhuShou(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_NingMengZhuShou);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_KuWo(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_KuWo);
		return 1;
	}

	/// <summary>
	/// The getters rely on no ordering: one can be called before or after any other, because each
	/// only reads a constant and writes to the stack of the state it is given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_KuGou(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_KuGou);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SiKai_Store(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SiKai_Store);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SiKai_Game(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SiKai_Game);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_FengXing(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_FengXing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_MeiTu(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_MeiTu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_MeiZu(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_MeiZu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_LvAnWangLuo3636(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_LvAnWangLuo3636);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_BaoFengYingYin(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_BaoFengYingYin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_WuHanShouMeng(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_WuHanShouMeng);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_JiFeng(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_JiFeng);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_TianTianGameCenter(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_TianTianGameCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ChangShaJuFeng(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ChangShaJuFeng);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Alibaba(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Alibaba);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ChongChongGame(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ChongChongGame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ZhuoYiShiChang(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ZhuoYiShiChang);
		return 1;
	}

	/// <summary>
	/// L identifies the Lua state that called in. The value goes onto that state's stack, so
	/// callbacks from different states don't interfere through this class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Samsung(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Samsung);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_JJ_JingJi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_JJ_JingJi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ZhongXingJiuGe(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ZhongXingJiuGe);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SuZhouManPin(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SuZhouManPin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_DianXinWeiMi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_DianXinWeiMi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ShangHaiYiWan(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ShangHaiYiWan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_XiaoLaJiao(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_XiaoLaJiao);
		return 1;
	}

	/// <summary>
	/// This member differs from an earlier one only by a trailing 01. Scripts pick between them by
	/// exact name, and IntToEnum can also produce either one if given its number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_CTCC_LoveGame01(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_CTCC_LoveGame01);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_LuoKuang(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_LuoKuang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_BaiDu_ShouJiZhuShou(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_BaiDu_ShouJiZhuShou);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_BaiDu_91(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_BaiDu_91);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_BaiDu_TieBa(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_BaiDu_TieBa);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_DuoWeiMobile(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_DuoWeiMobile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_XianXia(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_XianXia);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_Nubia(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_Nubia);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PengYouWan(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PengYouWan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_PPTV(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_PPTV);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_HaiXin(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_HaiXin);
		return 1;
	}

	/// <summary>
	/// This member and its two numbered neighbours each get their own getter and entry. Adding a
	/// fourth means both a new getter and a new enums entry; otherwise Lua can't see it by name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_UT1(IntPtr L)
	{
		// No value check happens here. The enum member is pushed as is, whatever number it was
		// declared with in the enumeration.
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_UT1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_UT2(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_UT2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_UT3(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_UT3);
		return 1;
	}

	/// <summary>
	/// Another numbered series like the previous one; the numbers are part of the member names, not
	/// values computed here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ZT1(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ZT1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ZT2(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ZT2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_ZT3(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_ZT3);
		return 1;
	}

	/// <summary>
	/// Lower-case member names in this group are published verbatim, like the rest. Their Lua names
	/// are the exact strings in enums.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_songge(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_songge);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_mgc(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_mgc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_tongchang(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_tongchang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_jssg(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_jssg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_zhangting(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_zhangting);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_feituo(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_feituo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_tuowei(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_tuowei);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_YunYiSheng(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_YunYiSheng);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_FengDeYi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_FengDeYi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_XingSuiJiYi(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_XingSuiJiYi);
		return 1;
	}

	/// <summary>
	/// This is the last named getter in the table before IntToEnum. Table position has no effect on
	/// the value any getter returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel_SG_Base(IntPtr L)
	{
		// Reaching a member by name through its getter, or by its number through IntToEnum, gives
		// the same enum value when the number matches a declared member.
		LuaScriptMgr.Push(L, dradevan.Tools.android.Android_ChannelInfo.Enum_Channel.Channel_SG_Base);
		return 1;
	}

	/// <summary>
	/// This callback is listed in enums under the name IntToEnum, so scripts call it from the same
	/// library as the named values. It converts in only one direction: there is no reverse function
	/// here that turns a pushed enum back into a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Reads the first Lua argument as a double through lua_tonumber, then casts it to int. In
		// the Lua C API, lua_tonumber yields 0 for a value that is not a number or numeric string,
		// so a missing or non-numeric argument becomes 0. The cast truncates toward zero: 3.7
		// becomes 3 and -2.5 becomes -2. A double outside the int range has no defined result in
		// an unchecked context.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast accepts any int and does no range check. If arg0 equals a declared
		// member's number, o is that member. Any other number still produces an Enum_Channel
		// holding that raw value, which compares unequal to every named getter's result.
		dradevan.Tools.android.Android_ChannelInfo.Enum_Channel o = (dradevan.Tools.android.Android_ChannelInfo.Enum_Channel)arg0;
		// Pushed through the same LuaScriptMgr.Push call as the named getters, so a script
		// receives a value of the same kind either way.
		LuaScriptMgr.Push(L, o);
		// One result, the converted enum. The original argument is not removed by this method and
		// is not counted as a result.
		return 1;
	}
}

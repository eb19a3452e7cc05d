/*
 * Defines the numeric channel IDs for Android builds and a static GetChannel that reports which
 * one this build uses; GetChannel takes no input and returns a fixed value.
 */
namespace dradevan.Tools.android
{
	public class Android_ChannelInfo
	{
		/// <summary>
		/// A value without an initializer takes the previous value plus one, so Channel_Unknow is
		/// 0, Channel_CTCC_LoveGame is 98, Channel_CMCC_MM is 99 and Channel_CMCC_YouXiJiDi is 100,
		/// which fills the gap before Channel_OPPO at 101. Inserting a value inside one of these
		/// implicit runs shifts every later number in that run, which changes the IDs those
		/// channels report.
		/// </summary>
		public enum Enum_Channel
		{
			Channel_Unknow,
			Channel_PingShen = 10,
			Channel_CUCC_WoStore = 97,
			Channel_CTCC_LoveGame,
			Channel_CMCC_MM,
			Channel_CMCC_YouXiJiDi,
			Channel_OPPO = 101,
			Channel_Tencent_YYB = 102,
			Channel_Tencent_ShuaJiJingLing = 103,
			Channel_Tencent_AppStore = 104,
			Channel_Tencent_GameCenter = 105,
			Channel_Tencent_TMS_GameCenter = 106,
			Channel_Tencent_TMS_AppStore = 107,
			Channel_Tencent_Browser = 108,
			Channel_Tencent_YYB1_HW_AppStore = 109,
			Channel_Tencent_YYB3_HW_GameCenter = 110,
			Channel_Tencent_QZone = 111,
			Channel_Tencent_MobileQQ = 112,
			Channel_Tencent_QLiFang = 113,
			Channel_Tencent_Video = 114,
			Channel_Tencent_News = 115,
			Channel_QiHu360_01 = 116,
			Channel_BaiDu_DuoKu = 117,
			Channel_QiHu360_02 = 118,
			Channel_BaiDu_DuoKu01 = 119,
			Channel_XiaoMi = 120,
			Channel_WanDouJia = 121,
			Channel_AnZhi = 122,
			Channel_YouKu = 123,
			Channel_LeTV = 124,
			Channel_PPS_Main = 125,
			Channel_PPS_ActivityCenter = 126,
			Channel_PPS_App_PushWindow = 127,
			Channel_PPS_App_Center = 128,
			Channel_PPS_Apps_VideoPushWindow = 129,
			Channel_PPS_App_JiaoCha = 130,
			Channel_PPS_Apps_JiaoCha = 131,
			Channel_PPS_SouSuo = 132,
			Channel_PPS_WaiBu = 133,
			Channel_Coolpad = 134,
			Channel_vivo = 135,
			Channel_JinLi = 136,
			Channel_JinLiAoRuan = 137,
			Channel_HuaWei = 138,
			Channel_Lenovo_AppStore = 139,
			Channel_Lenovo_GameCenter = 140,
			Channel_4399 = 141,
			Channel_UC = 142,
			Channel_SouGou_YouXiDaTing = 143,
			Channel_SouGou_AppStore = 144,
			Channel_SouGou_SouSuo = 145,
			Channel_SouGou_ShouJiZhuShou = 146,
			Channel_SouGou_ShuRuFa = 147,
			Channel_SouGou_Browser = 148,
			Channel_SouHu = 149,
			Channel_PPZhuShou = 150,
			Channel_PPTV01 = 151,
			Channel_JinShan = 152,
			Channel_SuNing = 153,
			Channel_UUCun = 154,
			Channel_JingTangYouXiBao = 155,
			Channel_ZhangMeng = 156,
			Channel_OuPeng = 157,
			Channel_DangLe = 158,
			Channel_QianChi = 159,
			Channel_YingYongHui = 160,
			Channel_NDuoWang = 161,
			Channel_Sina = 162,
			Channel_ShangHaiYuKu = 163,
			Channel_NingMengZhuShou = 164,
			Channel_KuWo = 165,
			Channel_KuGou = 166,
			Channel_SiKai_Store = 167,
			Channel_SiKai_Game = 168,
			Channel_FengXing = 169,
			Channel_MeiTu = 170,
			Channel_MeiZu = 171,
			Channel_LvAnWangLuo3636 = 172,
			Channel_BaoFengYingYin = 173,
			Channel_WuHanShouMeng = 174,
			Channel_JiFeng = 175,
			Channel_TianTianGameCenter = 176,
			Channel_ChangShaJuFeng = 177,
			Channel_Alibaba = 178,
			Channel_ChongChongGame = 179,
			Channel_ZhuoYiShiChang = 180,
			Channel_Samsung = 181,
			Channel_JJ_JingJi = 182,
			Channel_ZhongXingJiuGe = 183,
			Channel_SuZhouManPin = 184,
			Channel_DianXinWeiMi = 185,
			Channel_ShangHaiYiWan = 186,
			Channel_XiaoLaJiao = 187,
			/// <summary>
			/// The numbering jumps from 187 to 189 here, so 188 is unassigned; the entries after
			/// this one count on implicitly, so Channel_LuoKuang is 190 and Channel_UT3 reaches
			/// 202.
			/// </summary>
			Channel_CTCC_LoveGame01 = 189,
			Channel_LuoKuang,
			Channel_BaiDu_ShouJiZhuShou,
			Channel_BaiDu_91,
			Channel_BaiDu_TieBa,
			Channel_DuoWeiMobile,
			Channel_XianXia,
			Channel_Nubia,
			Channel_PengYouWan,
			Channel_PPTV,
			Channel_HaiXin,
			Channel_UT1,
			Channel_UT2,
			Channel_UT3,
			/// <summary>
			/// The count restarts at 301, so Channel_ZT2 and Channel_ZT3 are 302 and 303; likewise
			/// Channel_songge starts a run at 401 that ends with Channel_XingSuiJiYi at 410.
			/// </summary>
			Channel_ZT1 = 301,
			Channel_ZT2,
			Channel_ZT3,
			Channel_songge = 401,
			Channel_mgc,
			Channel_tongchang,
			Channel_jssg,
			Channel_zhangting,
			Channel_feituo,
			Channel_tuowei,
			Channel_YunYiSheng,
			Channel_FengDeYi,
			Channel_XingSuiJiYi,
			Channel_SG_Base = 800
		}

		/// <summary>
		/// The second assignment replaces the first, so this method returns Channel_SG_Base (800)
		/// on every call, and the initial Channel_CMCC_MM value is never returned.
		/// </summary>
		public static Android_ChannelInfo.Enum_Channel GetChannel()
		{
			Android_ChannelInfo.Enum_Channel enum_Channel = Android_ChannelInfo.Enum_Channel.Channel_CMCC_MM;
			enum_Channel = Android_ChannelInfo.Enum_Channel.Channel_SG_Base;

			return enum_Channel;
		}
	}
}

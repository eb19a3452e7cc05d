/*
 * Declares only enums for Android payment and SDK calls; it has no methods.
 */
namespace dradevan.Tools.android
{
	public class Android_Tools
	{
		public enum Enum_PayChannel
		{
			None,
			CMCC_MM,
			CMCC_YouXiJiDi,
			CUCC_WoStore = 11,
			CTCC_LoveGame = 21,
			ChannelSDK = 3
		}

		/// <summary>
		/// Start shares 0 with CMCC_MM and End shares 2 with ChannelSDK, so the range from Start to
		/// End covers exactly the three channels.
		/// </summary>
		public enum Enum_PayChannel_SG
		{
			Start,
			CMCC_MM = 0,
			CMCC_YXJD,
			ChannelSDK,
			End = 2
		}

		public enum Enum_SimType
		{
			None = -1,
			CMCC,
			CUCC,
			CTCC
		}

		public enum Enum_SDK_FunctionName
		{
			SetLogState,
			InitChannel,
			SetAppInfo,
			Pay,
			OnMoreGame,
			OnExitGame,
			OnDestroyGame,
			ShowToast,
			InitCountSDK
		}

		public enum Enum_ErrorCode
		{
			您的SIM卡暂时无法支付 = 5000,
			网络异常,
			支付失败
		}
	}
}

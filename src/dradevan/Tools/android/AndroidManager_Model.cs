/*
 * Holds payment switches, a pay-result callback and settings with the sg_ prefix in public fields;
 * the class has no behavior of its own, so callers set and read these values.
 */
using System;

namespace dradevan.Tools.android
{
	public class AndroidManager_Model
	{
        
		public bool isOpenPay_MM;

		public bool isOpenPay_YXJD;

		public bool isOpenPay_WoStore;

		public bool isOpenPay_LoveGame;

		public bool isNoPay;

		public Action<object, Enum_PayResult> action_PayCallback;

		public object table_Params;

		public bool isPayByYouXiJiDi;

		public int sg_iPackageType;

		public bool sg_isPausePay;

		public int sg_iPushType;

		public string strPriceKey = "Price_SG";

		public string sg_strPackageType = "0";

		public string sg_strPayType = "1";

		/// <summary>
		/// Defaults to CMCC_YXJD, whose value in Enum_PayChannel_SG is 1.
		/// </summary>
		public Android_Tools.Enum_PayChannel_SG sg_enumPayChannel = Android_Tools.Enum_PayChannel_SG.CMCC_YXJD;

		public string sg_strQianMing = string.Empty;
	}
}

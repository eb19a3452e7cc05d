/*
 * Maps each purchasable item to its payment data: the static arrays are parallel tables indexed by
 * the item enum's integer value, so entry i in arrRMB, arrMM, arrWoStore, arrLoveGame and arrYXJD
 * belongs to the same item. GetPayID and GetPrice derive an ID and a price from an enum value by
 * arithmetic and array lookup.
 */
using UnityEngine;

public class SomeCode : MonoBehaviour
{
	/// <summary>
	/// The named values count up from 0 and serve as indices into every array below, so adding or
	/// reordering a value needs a matching change at the same position in each array.
	/// </summary>
	public enum Enum_PayCodeType
	{
		None = -1,
		冲客满级,
		道具满级,
		能量瓶,
		复活大礼包,
		冲关大礼包,
		购买道具,
		终极冲客,
		冠军冲客,
		体验礼包,
		理工男礼包,
		挑战大礼包,
		碎片礼包,
		钻石500,
		钻石600,
		钻石1800,
		钻石3000,
		新手礼包,
		全明星冲客,
		超值大礼包,
		欢乐点7000,
		欢乐复活,
		欢乐复活礼包,
		优惠冲客,
		终极大礼包,
		金币5000,
		属性满级,
		优惠礼包,
		福利礼包,
		新手特惠
	}

	/// <summary>
	/// GetPrice reads this table, which holds one entry per non-None value, 29 in all.
	/// </summary>
	public static int[] arrRMB = new int[]
	{
		12,
		10,
		2,
		8,
		29,
		8,
		10,
		15,
		1,
		18,
		15,
		5,
		2,
		6,
		18,
		30,
		2,
		29,
		15,
		25,
		2,
		8,
		2,
		29,
		2,
		15,
		15,
		29,
		2
	};

	public static string[] arrMM = new string[]
	{
		"30000900031301",
		"30000900031302",
		"30000900031303",
		"30000900031304",
		"30000900031305",
		"30000900031306",
		"30000900031307",
		"30000900031308",
		"30000900031309",
		"30000900031310",
		"30000900031311",
		"30000900031312",
		"30000900031313",
		"30000900031314",
		"30000900031315",
		"30000900031316",
		"30000900031317",
		"30000900031318",
		"30000900031319",
		string.Empty,
		string.Empty,
		string.Empty,
		"30000900031320",
		"30000900031321",
		"30000900031322",
		"30000900031323",
		"30000900031324",
		"30000900031325",
		"30000900031326"
	};

	public static string[] arrWoStore = new string[]
	{
		"001",
		"002",
		"003",
		"004",
		"005",
		"006",
		"007",
		"008",
		"009",
		"010",
		"011",
		"012",
		"013",
		"014",
		"015",
		"016",
		"017",
		"018",
		"020",
		string.Empty,
		string.Empty,
		string.Empty,
		"021",
		"022",
		"023",
		"024",
		"025",
		"026",
		"027"
	};

	public static string[] arrLoveGame = new string[]
	{
		"TOOL1",
		"TOOL2",
		"TOOL3",
		"TOOL4",
		"TOOL13",
		"TOOL6",
		"TOOL7",
		"TOOL8",
		"TOOL9",
		"TOOL10",
		"TOOL11",
		"TOOL12",
		"TOOL14",
		"TOOL15",
		"TOOL16",
		"TOOL17",
		"TOOL18",
		"TOOL19",
		"TOOL20",
		string.Empty,
		string.Empty,
		string.Empty,
		"TOOL21",
		"TOOL22",
		"TOOL23",
		"TOOL24",
		"TOOL25",
		"TOOL26",
		"TOOL27"
	};

	public static string[] arrYXJD = new string[]
	{
		"001",
		"002",
		"003",
		"004",
		"005",
		"006",
		"007",
		"008",
		"009",
		"010",
		"011",
		"012",
		"013",
		"014",
		"015",
		"016",
		"017",
		"018",
		"019",
		string.Empty,
		string.Empty,
		string.Empty,
		"020",
		"021",
		"022",
		"023",
		"024",
		"025",
		"026"
	};

	public const string strAppID_MM = "YOUR_MM_APP_ID";

	public const string strAppKey_MM = "YOUR_MM_APP_KEY";

	/// <summary>
	/// For example, 能量瓶 (2) gives 5002; None is not filtered here and gives 4999.
	/// </summary>
	public static int GetPayID(SomeCode.Enum_PayCodeType type)
	{
		return 5000 + (int)type;
	}

	/// <summary>
	/// None is checked first because its value of -1 would index outside arrRMB; for 能量瓶 (2) the
	/// result is arrRMB[2], which is 2.
	/// </summary>
	public static int GetPrice(SomeCode.Enum_PayCodeType type)
	{
		if (type == SomeCode.Enum_PayCodeType.None)
		{
			return 0;
		}
		return SomeCode.arrRMB[(int)type];
	}
}

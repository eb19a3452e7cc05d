-- GameData, GameValue, TextData: the data tables the C# side reads by path (AppTools.GetLuaTable).
GameData = {
	Name_Assetbundle_Sound = { Sound_Shared = "Sound_Shared" },
	Name_Pool_Sound = { Sound_Shared = "Sound_Shared" },
	Gaming_AssetBundleName = {
		Res_Shared = "Res_Shared", Road = "Road", Item = "Item", Effect = "Effect", Gaming = "Gaming",
		Lightmap = "Lightmap", DiWu = "DiWu", Stage = "Stage", Teach = "Teach",
	},
	LightmapName = { "LightmapFar-0" },
	-- One role bundle per role index (Manager_Model.attrRoleIndex).
	Name_Assetbundle_Role = { "Role_Nvchongke" },
	-- A row per render setting: fog on (1/0), fog RGB, fog start, fog end, ambient RGB, four spare columns.
	Data_RenderSetting = {
		{ 1, 180, 200, 230, 60, 300, 160, 160, 160, 0, 0, 0, 0 },
		{ 0, 0, 0, 0, 0, 0, 200, 200, 200, 0, 0, 0, 0 },
	},
	-- The tables of the Data_Xml bundle and the Read_Data_33 reader each one goes through.
	DataInfo_Excel = {
	},
	BaseData_Mission = {
		{ "1", "跑步", "跑500米", "1", "500" },
	},
	BaseData_MissionIndex = {
		{ "1", "1", "1" },
	},
	BaseData_Role_Common = { BaseSpeed = 20, BaseSpeed_Endless = 22 },
	ItemID = { Length = 60 },
	TeachDialog = { "向左滑动，换到左边的跑道", "向右滑动，换到右边的跑道", "向上滑动，跳过障碍", "向下滑动，滑过障碍", "吃到金币会加分" },
	ViewType = { Gaming = 1, Revive = 2, GamePause = 3 },
}

GameValue = { iViewType = 0 }

TextData = {
	Info_PayChannelClosed = "支付通道暂时关闭",
	Info_NoPayChannel = "没有可用的支付方式",
	Info_CannotFindSimCard = "没有找到SIM卡",
}


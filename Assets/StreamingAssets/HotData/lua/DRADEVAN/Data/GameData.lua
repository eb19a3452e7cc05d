-- GameData, GameValue, TextData: the data tables the C# side reads by path (AppTools.GetLuaTable).
GameData = {
	Name_Assetbundle_Sound = { Sound_Shared = "Sound_Shared" },
	Name_Pool_Sound = { Sound_Shared = "Sound_Shared" },
	Gaming_AssetBundleName = {
		Res_Shared = "Res_Shared", Road = "Road", Item = "Item", Effect = "Effect", Gaming = "Gaming",
		Lightmap = "Lightmap", DiWu = "DiWu", Stage = "Stage", Teach = "Teach",
	},
	LightmapName = { "LightmapFar-0" },
	-- The role bundle of each role index (Manager_Model.attrRoleIndex, which is the RoleData.NSNS_FormType):
	-- the run indexes it from 0, the role view shows the roles from 1.
	Name_Assetbundle_Role = { [0] = "Role_Nvchongke", "Role_Dama", "Role_Lgn", "Role_Dabai" },
	-- The RoleData.NSNS_FormType name of each role index (its PlayerPrefs keys Unlock_<name>, KeyLevel_<name>).
	Role_FormName = { [0] = "Nvchongke", "Dama", "Lgn", "Dabai" },
	-- A row per render setting (Enum_RenderSetting, from 0): fog on (1/0), fog RGB, fog start, fog end,
	-- ambient RGB, the directional light's RGB and intensity (%).
	Data_RenderSetting = {
		{ 1, 180, 200, 230, 60, 300, 160, 160, 160, 0, 0, 0, 0 },
		{ 0, 0, 0, 0, 0, 0, 200, 200, 200, 0, 0, 0, 0 },
		{ 1, 200, 210, 190, 60, 300, 170, 170, 160, 255, 244, 214, 90 },     -- VillageCloudy
		{ 1, 120, 80, 160, 40, 200, 150, 130, 180, 220, 200, 255, 80 },      -- HuanJing
		{ 0, 0, 0, 0, 0, 0, 200, 200, 200, 255, 255, 255, 100 },             -- SelectStage
		{ 1, 190, 220, 250, 80, 350, 190, 190, 190, 255, 244, 214, 100 },    -- CitySunny
		{ 1, 190, 220, 250, 80, 350, 190, 190, 190, 255, 244, 214, 100 },    -- NSNS_Sunny (every stage's)
	},
	-- The menus' row of Data_RenderSetting (Enum_RenderSetting.SelectHero).
	RenderSetting_Menu = 0,
	-- The tables of the Data_Xml bundle and the Read_Data_33.Enum_ReadType each one is read as
	-- (1 读取道具, 3 关卡评星, 5 主线任务, 6 活动掉落, 8 钻石掉落, 14 通用技能); items come first.
	DataInfo_Excel = {
		{ TableName = "DaoJu", Index = 1 },
		{ TableName = "StageStar", Index = 3 },
		{ TableName = "MissionMain", Index = 5 },
		{ TableName = "Active_Data_Drop", Index = 6 },
		{ TableName = "ZuanShi_Data", Index = 8 },
		{ TableName = "Common", Index = 14 },
	},
	-- Daily missions, columns in MissionData.Enum_StarCondition order: ID, Name, Description, Type
	-- (MissionCondition.missionType), Num, ItemID (Enum_ItemID), ActionID (Enum_PlayerAction), EnemyID,
	-- PlayerLevel, AwardExp (diamonds), AwardMoney (coins), AwardItem (id*count), BeforeCondition,
	-- SingleStageOrAddUp (1 adds up over runs), DifficultyLevel, RefreshTime (diamonds to skip),
	-- AchievePoint (coins to skip). "" leaves a cell at its default.
	BaseData_Mission = {
		{ "1001", "跳跃", "跳跃30次", "91", "30", "", "0", "", "1-100", "0", "200", "", "0", "1", "1", "5", "300" },
		{ "1002", "下滑", "下滑30次", "92", "30", "", "1", "", "1-100", "0", "200", "", "0", "1", "1", "5", "300" },
		{ "1003", "收集金币", "收集200个金币", "93", "200", "17", "", "", "1-100", "0", "300", "", "0", "1", "1", "5", "300" },
		{ "1004", "躲避障碍", "左右躲避障碍20次", "11", "20", "", "", "", "1-100", "0", "200", "", "0", "1", "1", "5", "300" },
		{ "2001", "跳跃", "跳跃80次", "91", "80", "", "0", "", "1-100", "2", "300", "", "0", "1", "2", "10", "600" },
		{ "2002", "收集能量豆", "收集50个能量豆", "19", "50", "13", "", "", "1-100", "2", "300", "", "0", "1", "2", "10", "600" },
		{ "2003", "吃磁铁", "吃到磁铁3次", "28", "3", "", "", "", "1-100", "2", "300", "20009*1", "0", "1", "2", "10", "600" },
		{ "2004", "下滑", "下滑80次", "92", "80", "", "1", "", "1-100", "2", "300", "", "0", "1", "2", "10", "600" },
		{ "3001", "单局金币", "一局收集500个金币", "93", "500", "17", "", "", "1-100", "5", "500", "", "0", "0", "3", "20", "1000" },
		{ "3002", "击杀怪物", "击杀怪物30只", "94", "30", "", "", "", "1-100", "5", "500", "20005*1", "0", "1", "3", "20", "1000" },
		{ "3003", "躲避障碍", "左右躲避障碍100次", "11", "100", "", "", "", "1-100", "5", "500", "", "0", "1", "3", "20", "1000" },
		{ "3004", "吃加速", "吃到加速5次", "29", "5", "", "", "", "1-100", "5", "500", "20009*2", "0", "1", "3", "20", "1000" },
	},
	-- The daily order: row n gives the missions of day n for the three tiers (easy, medium, hard).
	-- Past the last row the order starts again at row 1.
	BaseData_MissionIndex = {
		{ "1001", "2001", "3001" },
		{ "1002", "2002", "3002" },
		{ "1003", "2003", "3003" },
		{ "1004", "2004", "3004" },
	},
	-- The daily sign-in award: items of Data_Xml by id, with the name, icon and count AwardModel shows.
	SignIn_Award = {
		{ id = 40005, name = "金币", iconName = "XiaoJinBi", num = 500 },
		{ id = 20010, name = "复活", iconName = "Revive", num = 1 },
	},
	BaseData_Role_Common = { BaseSpeed = 20, BaseSpeed_Endless = 22 },
	ItemID = { Length = 60 },
	-- The texts of the run's tips, by the index TeachDialog.SetDialog reads: 1 energy eaten, 2 the input given back
	-- at the end of the tutorial, 3 the first guard, 4 using a guard, 5 a boss.
	TeachDialog = { "吃到能量豆可以积攒能量", "教学完成！现在可以自由地滑动操作了", "获得幸运守护，它会保护你一次", "点击使用幸运守护", "强大的敌人出现了，小心它的攻击" },
	ViewType = { Gaming = 1, Revive = 2, GamePause = 3 },
}

GameValue = { iViewType = 0 }

TextData = {
	Info_PayChannelClosed = "支付通道暂时关闭",
	Info_NoPayChannel = "没有可用的支付方式",
	Info_CannotFindSimCard = "没有找到SIM卡",
	Info_QuitGame = "确定要退出游戏吗？",
	Info_PayNotDone = "支付未完成",
	Info_NoJinBi = "金币不足",
	Info_SignedIn = "今天已经签到过了",
	Info_ActivityOpen = "活动进行中",
	Info_NoActivity = "暂无活动",
	Info_ReviveNum = "复活道具：",
	Info_NoRevive = "复活道具不足",
	Info_Stage = "关卡 ",
	Info_Stars = "  星星 ",
	Info_On = "开",
	Info_Off = "关",
	-- By Enum_Quality: Low, Medium, High.
	Quality = { "低", "中", "高" },
}


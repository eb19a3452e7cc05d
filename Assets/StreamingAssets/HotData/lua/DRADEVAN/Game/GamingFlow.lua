-- GamingFlow: the course of a run beside Gaming.lua: its pause and resume, the hero's end (a win, or a loss that
-- the player may take back with a revive), the day's missions it counts, and the stage's stars and pass it saves
-- (StageInfo_Evbelio). GameValue.iViewType tells GodBLL.Update what is on screen: the run itself, the revive
-- view or the pause view.
local Manager_BLL = dradevan.framework.Manager_BLL
local LuaTools = dradevan.Tools.LuaTools

-- The stages of this part of the game, started from the stage view: the tutorial (教学模式, teach mode until it
-- is finished), a stage won at a distance and one with an obstacle in the way.
GamingBLL.Stages.Stage1 = { mode = 4, index = 1 }
GamingBLL.Stages.Stage13 = { mode = 0, index = 13 }
GamingBLL.Stages.Stage14 = { mode = 0, index = 14 }

-- The stages StageInfo_Evbelio keeps the pass and stars of (1 to StageCount, the rows of Data_Xml StageStar).
GamingBLL.StageCount = 20

-- The run has started (GamingBLL.OnLoaded): the run is on screen; a mission finished and the hero's end come
-- back to Lua.
function GamingBLL.OnRunStarted()
	GameValue.iViewType = GameData.ViewType.Gaming
	GamingBLL.evbelio:SetMissionCallback(GamingBLL.OnMissionFinished)
	GamingBLL.evbelio.playerManager.OnGameOver = GamingBLL.OnGameOver
end

-- MissionData.CheckMission_Evbelio: one of the day's missions is met by the run's counts.
function GamingBLL.OnMissionFinished(missionIndex)
	local missions = GodBLL.missionData.arrCurrentMissionData
	for i = 0, missions.Length - 1 do
		if missions[i].attrFinish then
			print("GamingBLL: mission finished " .. missions[i].iID .. " " .. missions[i].strDescription)
		end
	end
end

-- The stages' pass and stars, read from PlayerPrefs the first time.
function GamingBLL.StageInfo()
	local model = Manager_BLL.instance.model
	if model.attrStageInfo == nil then
		local info = StageInfo_Evbelio.New()
		info:Init(GamingBLL.StageCount)
		model.attrStageInfo = info
	end
	return model.attrStageInfo
end

-- The hero's end (PlayerManager.OnGameOver): won, or dead.
function GamingBLL.OnGameOver(isWin)
	if GameValue.iViewType ~= GameData.ViewType.Gaming then
		return
	end
	if isWin then
		GamingBLL.Win()
	else
		-- The fail prompt (Resources GameFailUiRoot, after the revive tip and its gift on the first failure)
		-- opens the revive view.
		GameValue.iViewType = GameData.ViewType.Revive
		GamingBLL.evbelio.gameMainBLL:StartCoroutine("LoadFailTeach")
	end
end

-- The stage is won: its stars are the day's missions finished, saved with its pass.
function GamingBLL.Win()
	local stage = Manager_BLL.instance.model.attrStageIndex
	local stars = GodBLL.missionData:GetStageStar_Evbelio()
	GamingBLL.StageInfo():Set(stage, stars, true)
	GamingBLL.result = { stage = stage, stars = stars, awards = GamingBLL.GiveMissionAwards() }
	print("GamingBLL: stage " .. stage .. " won, stars " .. stars)
	GamingBLL.End(true)
	Manager_BLL.LoadViewByName("GameWin", nil, false, nil, nil)
end

-- The revive view gave the run up.
function GamingBLL.Lose()
	GamingBLL.result = { stage = Manager_BLL.instance.model.attrStageIndex, stars = 0, awards = GamingBLL.GiveMissionAwards() }
	print("GamingBLL: stage " .. GamingBLL.result.stage .. " lost")
	GamingBLL.End(false)
	Manager_BLL.LoadViewByName("GameFail", nil, false, nil, nil)
end

-- The missions finished and not yet rewarded give their rewards; the awards as AwardModel shows them.
function GamingBLL.GiveMissionAwards()
	local awards = {}
	local missions = GodBLL.missionData.arrCurrentMissionData
	for i = 0, missions.Length - 1 do
		local mission = missions[i]
		if mission.attrFinish and not mission.attrLingQu then
			mission:GiveRewards_Evbelio()
			mission.attrLingQu = true
			table.insert(awards, { name = mission.strName, iconName = "XiaoJinBi", num = mission.iAwardMoney })
		end
	end
	return awards
end

-- The run ends (GameMainBLL.GameOver takes the run down): the missions' counts are saved, and the run's timers
-- (the hero's, the stage's) go with it.
function GamingBLL.End(isWin)
	GodBLL.missionData:SaveAll()
	GameValue.iViewType = 0
	GamingBLL.evbelio:GameFinish(isWin)
	LuaTools.Counter_ClearAll()
end

-- The revive items the player has (Data_Xml DaoJu 20010), one of which a revive spends.
function GamingBLL.ReviveItemNum()
	return LuaTools.GetItemNum(LuaTools.ConvertItemID_5ToEnumIndex(20010))
end

-- The revive view's revive, for a revive item: the hero comes back where it fell.
function GamingBLL.Revive()
	LuaTools.ChangeItemNum(LuaTools.ConvertItemID_5ToEnumIndex(20010), -1)
	GameValue.iViewType = GameData.ViewType.Gaming
	GamingBLL.evbelio:FuHuoOk()
end

-- The pause (GameMainBLL_Evbelio.PauseAndShowView from the run's pause button, or the back key in a run): the
-- game pauses and the pause view shows until its resume.
function GamingBLL.Click_Pause()
	GameValue.iViewType = GameData.ViewType.GamePause
	GamingBLL.evbelio:Pause()
	Manager_BLL.LoadViewByName("GamePause", nil, false, nil, nil)
end

-- The pause view's resume: the run goes on after the 3-2-1 count (GameMainBLL.TimesCallback).
function GamingBLL.Resume()
	GameValue.iViewType = GameData.ViewType.Gaming
	GamingBLL.evbelio.isShowView_Pause = false
	GamingBLL.evbelio:Resume()
end

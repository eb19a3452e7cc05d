-- Gaming: a run started from the main menu (MainMenu.OnStart), and GamingBLL, the run's Lua side that the
-- C# code calls (GameMainBLL_Evbelio hands its callbacks over to it, and calls GamingBLL.Click_Pause).
GamingBLL = {}
MainMenu = MainMenu or {}

local Manager_BLL = dradevan.framework.Manager_BLL

-- The indices Tools_LoadingGame.Update handles, one a frame.
local LoadSteps = { 20, 30, 34, 36, 38, 40, 42, 44, 46, 50, 56, 60, 66, 70, 90, 100 }

-- The stages a run can play, by the name of their button in the stage view (View/SelectStage.lua): the stage
-- mode (Enum_StageMode: 0 普通关卡, …) and the stage index. The main menu's Start button plays Stage2.
GamingBLL.Stages = {
	Stage2 = { mode = 0, index = 2 },
	Stage11 = { mode = 0, index = 11 },
	Stage12 = { mode = 0, index = 12 },
	Stage16 = { mode = 2, index = 16 },
	StageGesture = { mode = 6, index = 0 },
	StageEndless = { mode = 3, index = 0 },
	Stage17 = { mode = 0, index = 17 },
	Stage18 = { mode = 0, index = 18 },
	Stage19 = { mode = 0, index = 19 },
}

function MainMenu.OnStart()
	GamingBLL.Start(GamingBLL.Stages.Stage2)
end

-- A run of the stage, with the role the player uses (saved as KeyUseForm when chosen; role 0 until then).
function GamingBLL.Start(stage)
	local model = Manager_BLL.instance.model
	model.attrStageLoadMode = stage.mode
	model.attrStageIndex = stage.index
	model.attrRoleIndex = dradevan.Tools.LuaTools.PlayerPrefs_GetInt("KeyUseForm", 0)
	GamingBLL.StartLoading()
end

-- Creates the loader and steps it one index a frame (a per-frame counter of as many calls as steps).
function GamingBLL.StartLoading()
	local loading = Tools_LoadingGame.New()
	local step = 0
	dradevan.Tools.LuaTools.Counter_Add(-1, function(list, key)
		step = step + 1
		local index = LoadSteps[step]
		print("Tools_LoadingGame.Update " .. index)
		loading:Update(index)
		if index == 50 then
			GamingBLL.SetDelegates()
		elseif index == 100 then
			GamingBLL.OnLoaded()
		end
	end, nil, false, #LoadSteps, -1)
end

-- The hero is loaded: the run's callbacks go to GameMainBLL_Evbelio.
function GamingBLL.SetDelegates()
	local evbelio = GameMainBLL_Evbelio.instance
	GamingBLL.evbelio = evbelio
	evbelio:SetGameDelegate(GamingBLL.OnAddMoney, GamingBLL.OnAddScore, GamingBLL.OnTimeChange, GamingBLL.OnEarnLiBao,
		GamingBLL.OnShowStageTarget, GamingBLL.OnTriggerShowWin, GamingBLL.OnStartRun, GamingBLL.OnDoSmaller,
		GamingBLL.OnBuffStageChange_CiTie, GamingBLL.OnAddScoreByDistance)
	-- The UI camera: the gesture trail is drawn in its space.
	evbelio.gameMainBLL.cameraUI = Manager_BLL.instance.cameraUI
end

-- The last step has run (GameMainBLL.GameStart): the menus go; a stage with an intro path plays it first.
function GamingBLL.OnLoaded()
	if SelectStage ~= nil and SelectStage.bll ~= nil then
		Manager_BLL.ReleaseView(SelectStage.bll)
	end
	if MainMenu.bll ~= nil then
		Manager_BLL.ReleaseView(MainMenu.bll)
	end
	if GamingBLL.evbelio.attrHaveCameraPath then
		GamingBLL.evbelio:StartCameraPath()
	end
	GamingBLL.OnRunStarted()
	print("GamingBLL: the run starts")
end

-- The intro path is over: the run starts.
function GamingBLL.OnShowStageTarget()
	print("GamingBLL: the intro path is over")
	GamingBLL.evbelio:StartRun()
end

-- Coins collected count in the run's money (twice while the double-coin buff lasts).
function GamingBLL.OnAddMoney(num, shake)
	if GamingBLL.evbelio:GetPlayerBuff().bDoubleCoin then
		num = num * 2
	end
	local money = GamingBLL.evbelio.gameMainBLL.iStageMoney
	money.attrValue = money.attrValue + num
	print("GamingBLL: money " .. money.attrValue)
end

function GamingBLL.OnAddScore(delta, item)
	local score = GamingBLL.evbelio.gameMainBLL.iStageScore
	score.attrValue = score.attrValue + delta
end

function GamingBLL.OnAddScoreByDistance(delta)
	local score = GamingBLL.evbelio.gameMainBLL.iStageScore
	score.attrValue = score.attrValue + delta
end

function GamingBLL.OnTimeChange(time)
end

function GamingBLL.OnEarnLiBao()
end

function GamingBLL.OnTriggerShowWin()
	print("GamingBLL: the win is shown")
end

function GamingBLL.OnStartRun()
end

function GamingBLL.OnDoSmaller()
end

function GamingBLL.OnBuffStageChange_CiTie(isStart)
	print("GamingBLL: magnet " .. (isStart and "on" or "off"))
end

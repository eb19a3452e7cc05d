-- GameLib: the game's shared data and the lookups the C# side calls (views, buff times).
GameLib = {}

-- The data tables live in their own files beside this one.
package.path = dradevan.Tools.AppTools.DataPath .. "lua/?.lua;" .. package.path
require("DRADEVAN/Data/GameData")
require("DRADEVAN/Game/Gaming")
require("DRADEVAN/Game/GamingFlow")
require("DRADEVAN/Data/Data_Pay")

-- What each view is made of; the keys are the ones Manager_View reads.
local Views = {
	MainMenu = { bundleName = "MainMenu", relatedAsset = "", haveCamera = false, sortType = "LowOrder", cameraDepth = 0 },
	Setting = { bundleName = "Setting", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
	SelectStage = { bundleName = "SelectStage", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
	Role = { bundleName = "Role", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
	SignIn = { bundleName = "SignIn", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
	Shop = { bundleName = "Shop", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
	GamePause = { bundleName = "GamePause", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
	Revive = { bundleName = "Revive", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
	GameWin = { bundleName = "GameWin", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
	GameFail = { bundleName = "GameFail", relatedAsset = "", haveCamera = false, sortType = "HighOrder", cameraDepth = 0 },
}

function GameLib.GetViewData(viewName)
	return Views[viewName]
end

-- Seconds a buff item lasts, by item id.
local BuffTime = { [1] = 8, [2] = 8, [3] = 8, [4] = 8, [20] = 10 }

function GameLib.GetBuff_TotalTime(itemId)
	return BuffTime[itemId] or 5
end

function GameLib.IsResumeGame()
	return true
end

GameDataTools = {}

-- A stage-specific speed; 0 keeps the role's base speed.
function GameDataTools.StageInfo_Speed(stageIndex)
	return 0
end

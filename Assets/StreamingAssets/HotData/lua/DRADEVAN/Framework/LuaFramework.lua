-- LuaFramework: the steps of the boot the C# side calls (Manager_BLL), the first view, the quit dialog.
LuaFramework = {}

local Manager_BLL = dradevan.framework.Manager_BLL
local MessageBox = luanet.import_type("MessageBox")

function LuaFramework._Standby()
	print("LuaFramework._Standby")
end

function LuaFramework._InitGameData()
	print("LuaFramework._InitGameData")
end

-- Steps 0..4 of the boot: step 0 loads the shared sounds, which Manager_BLL.InitSound takes its pool from.
function LuaFramework._LoadAssetbundle(step)
	if step == 0 then
		dradevan.framework.Manager_Memory.instance:AddRes(GameData.Name_Assetbundle_Sound.Sound_Shared)
	end
end

function LuaFramework._InitData_CloudPay()
end

function LuaFramework._StartGame()
	print("LuaFramework._StartGame")
end

function LuaFramework._LoadFirstView(viewName)
	Manager_BLL.LoadViewByName(viewName, nil, false, nil, nil)
end

-- MissionData has copied the mission tables out of GameData by now.
function LuaFramework.ReleaseData()
end

-- The quit dialog the back key opens (GodBLL.Update): yes quits the game, no gives it back (GodBLL.CancelQuit_SDK).
function LuaFramework.ShowMessageBox_QuitGame()
	-- In a run the back key pauses it (GodBLL.Update has paused the game): the pause view instead.
	if GameValue.iViewType == GameData.ViewType.Gaming and GameMainBLL_Evbelio.instance ~= nil then
		GamingBLL.Click_Pause()
		return
	end
	MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonYesNo, TextData.Info_QuitGame,
		dradevan.Tools.LuaTools.ApplicationQuit, function() GodBLL.instance:CancelQuit_SDK() end, true)
end

function LuaFramework.ShowMessageBox_Quit_BaiDu()
	LuaFramework.ShowMessageBox_QuitGame()
end

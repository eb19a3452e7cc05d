-- GameWin: the end view of a stage won: its stars, the rewards of the missions the run finished, and the first
-- time a stage is won, the new player's tips (TeachBLL, group JinRuYouXi; PlayerPrefs KeyTeach_JinRuYouXi keeps
-- them from showing again). Back goes to the main menu.
GameWin = {}

local LuaTools = dradevan.Tools.LuaTools
local Enum_TeachGroup = luanet.import_type("Enum_TeachGroup")

function GameWin._Init(gameObject, bll, listObject, params)
	GameWin.bll = bll
	local result = GamingBLL.result
	listObject[0]:GetComponent("UILabel").text = TextData.Info_Stage .. result.stage .. TextData.Info_Stars .. result.stars
	local award = listObject[1]:GetComponent("AwardModel")
	award:Set(#result.awards, result.awards)
	award:ShowHideFinishedFlag(#result.awards > 0, false, nil, 0)
	if LuaTools.PlayerPrefs_GetInt("KeyTeach_JinRuYouXi", 0) == 0 then
		LuaTools.PlayerPrefs_Set("KeyTeach_JinRuYouXi", 1)
		GodBLL.instance:ShowTeach_SpanPanel(Enum_TeachGroup.JinRuYouXi)
	end
end

function GameWin._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "Back" then
		dradevan.framework.Manager_BLL.ReleaseView(GameWin.bll)
		dradevan.framework.Manager_BLL.LoadViewByName("MainMenu", nil, false, nil, nil)
	end
end

function GameWin._ReceiveMessage(paramInt, paramString, paramList)
end

function GameWin._Destroy()
	GameWin.bll = nil
end

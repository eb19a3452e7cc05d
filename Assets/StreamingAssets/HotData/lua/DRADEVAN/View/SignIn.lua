-- SignIn: the daily sign-in view's Lua class. Today's award (GameData.SignIn_Award, shown by AwardModel) is given
-- once a day: LuaTools.GetSignInDeltaDays counts the days since the last sign-in (PlayerPrefs
-- Evbelio_LastSignInDate; -100 never signed in, -99 a date after today). It also shows whether any activity
-- (Active_Data_Static, loaded at GodBLL.StartGame) is open.
SignIn = {}

local LuaTools = dradevan.Tools.LuaTools
local MessageBox = luanet.import_type("MessageBox")
local Active_Data_Static = luanet.import_type("Active_Data_Static")

function SignIn._Init(gameObject, bll, listObject, params)
	SignIn.bll = bll
	SignIn.award = listObject[0]:GetComponent("AwardModel")
	SignIn.award:Set(#GameData.SignIn_Award, GameData.SignIn_Award)
	local open = Active_Data_Static.ins:IsHaveActivity_Data_InList()
	listObject[1]:GetComponent("UILabel").text = open and TextData.Info_ActivityOpen or TextData.Info_NoActivity
	SignIn.Show()
end

function SignIn.CanSignIn()
	local days = LuaTools.GetSignInDeltaDays()
	return days == -100 or days > 0
end

function SignIn.Show()
	SignIn.award:ShowHideFinishedFlag(not SignIn.CanSignIn(), false, nil, 0)
end

function SignIn._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "Close" then
		dradevan.framework.Manager_BLL.ReleaseView(SignIn.bll)
	elseif paramString == "LingQu" then
		if not SignIn.CanSignIn() then
			MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK, TextData.Info_SignedIn, nil, nil, true)
			return
		end
		for _, award in ipairs(GameData.SignIn_Award) do
			LuaTools.ChangeItemNum(LuaTools.ConvertItemID_5ToEnumIndex(award.id), award.num)
		end
		LuaTools.PlayerPrefs_Set("Evbelio_LastSignInDate", LuaTools.GetTodayValue())
		SignIn.Show()
	end
end

function SignIn._ReceiveMessage(paramInt, paramString, paramList)
end

function SignIn._Destroy()
	SignIn.bll = nil
	SignIn.award = nil
end

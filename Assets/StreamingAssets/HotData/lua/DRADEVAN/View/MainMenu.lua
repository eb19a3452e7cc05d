-- MainMenu: the main menu view's Lua class (LuaFramework_BLL calls _Init, _OnClick_Controller,
-- _ReceiveMessage and _Destroy).
MainMenu = MainMenu or {}

function MainMenu._Init(gameObject, bll, listObject, params)
	MainMenu.gameObject = gameObject
	MainMenu.bll = bll
	print("MainMenu._Init")
	SoundManager.PlaySoundBack_Evbelio("Back_Menu", true, false, 1)
end

-- A button's paramString names its handler: "Start" calls MainMenu.OnStart, and so on.
function MainMenu._OnClick_Controller(paramInt, paramString, paramList)
	print("MainMenu._OnClick_Controller " .. tostring(paramInt) .. " " .. tostring(paramString))
	local handler = MainMenu["On" .. tostring(paramString)]
	if handler then
		handler(paramList)
	end
end

function MainMenu.OnRole()
	dradevan.framework.Manager_BLL.LoadViewByName("Role", MainMenu.bll, false, nil, nil)
end

function MainMenu.OnShop()
	dradevan.framework.Manager_BLL.LoadViewByName("Shop", MainMenu.bll, false, nil, nil)
end

function MainMenu.OnSignIn()
	dradevan.framework.Manager_BLL.LoadViewByName("SignIn", MainMenu.bll, false, nil, nil)
end

function MainMenu.OnSetting()
	dradevan.framework.Manager_BLL.LoadViewByName("Setting", MainMenu.bll, false, nil, nil)
end

function MainMenu._ReceiveMessage(paramInt, paramString, paramList)
end

function MainMenu._Destroy()
	MainMenu.gameObject = nil
	MainMenu.bll = nil
end

function MainMenu.OnStages()
	dradevan.framework.Manager_BLL.LoadViewByName("SelectStage", MainMenu.bll, false, nil, nil)
end

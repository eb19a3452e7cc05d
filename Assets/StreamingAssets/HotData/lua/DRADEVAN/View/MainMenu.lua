-- MainMenu: the main menu view's Lua class (LuaFramework_BLL calls _Init, _OnClick_Controller,
-- _ReceiveMessage and _Destroy).
MainMenu = {}

function MainMenu._Init(gameObject, bll, listObject, params)
	MainMenu.gameObject = gameObject
	MainMenu.bll = bll
	print("MainMenu._Init")
end

function MainMenu._OnClick_Controller(paramInt, paramString, paramList)
	print("MainMenu._OnClick_Controller " .. tostring(paramInt) .. " " .. tostring(paramString))
	if paramString == "Setting" then
		dradevan.framework.Manager_BLL.LoadViewByName("Setting", MainMenu.bll, false, nil, nil)
	end
end

function MainMenu._ReceiveMessage(paramInt, paramString, paramList)
end

function MainMenu._Destroy()
	MainMenu.gameObject = nil
	MainMenu.bll = nil
end

-- Setting: the settings view's Lua class.
Setting = {}

function Setting._Init(gameObject, bll, listObject, params)
	Setting.bll = bll
end

function Setting._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "Close" then
		dradevan.framework.Manager_BLL.ReleaseView(Setting.bll)
	end
end

function Setting._ReceiveMessage(paramInt, paramString, paramList)
end

function Setting._Destroy()
	Setting.bll = nil
end

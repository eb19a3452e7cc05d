-- GamePause: the pause view's Lua class; its resume gives the run back (GamingBLL.Resume).
GamePause = {}

function GamePause._Init(gameObject, bll, listObject, params)
	GamePause.bll = bll
end

function GamePause._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "Resume" then
		dradevan.framework.Manager_BLL.ReleaseView(GamePause.bll)
		GamingBLL.Resume()
	end
end

function GamePause._ReceiveMessage(paramInt, paramString, paramList)
end

function GamePause._Destroy()
	GamePause.bll = nil
end

-- GameFail: the end view of a stage lost; back goes to the main menu.
GameFail = {}

function GameFail._Init(gameObject, bll, listObject, params)
	GameFail.bll = bll
	listObject[0]:GetComponent("UILabel").text = TextData.Info_Stage .. GamingBLL.result.stage
end

function GameFail._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "Back" then
		dradevan.framework.Manager_BLL.ReleaseView(GameFail.bll)
		dradevan.framework.Manager_BLL.LoadViewByName("MainMenu", nil, false, nil, nil)
	end
end

function GameFail._ReceiveMessage(paramInt, paramString, paramList)
end

function GameFail._Destroy()
	GameFail.bll = nil
end

-- SelectStage: the stage view's Lua class; a button starts the run of its stage (GamingBLL.Stages).
SelectStage = {}

function SelectStage._Init(gameObject, bll, listObject, params)
	SelectStage.bll = bll
end

function SelectStage._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "Close" then
		dradevan.framework.Manager_BLL.ReleaseView(SelectStage.bll)
	elseif GamingBLL.Stages[paramString] ~= nil then
		GamingBLL.Start(GamingBLL.Stages[paramString])
	end
end

function SelectStage._ReceiveMessage(paramInt, paramString, paramList)
end

function SelectStage._Destroy()
	SelectStage.bll = nil
end

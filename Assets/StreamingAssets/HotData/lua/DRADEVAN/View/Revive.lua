-- Revive: the revive view's Lua class. A revive spends a revive item (none left: a message says so); giving up
-- loses the stage (GamingBLL.Lose).
Revive = {}

local MessageBox = luanet.import_type("MessageBox")

function Revive._Init(gameObject, bll, listObject, params)
	Revive.bll = bll
	listObject[0]:GetComponent("UILabel").text = TextData.Info_ReviveNum .. GamingBLL.ReviveItemNum()
end

function Revive._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "FuHuo" then
		if GamingBLL.ReviveItemNum() <= 0 then
			MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK, TextData.Info_NoRevive, nil, nil, true)
			return
		end
		dradevan.framework.Manager_BLL.ReleaseView(Revive.bll)
		GamingBLL.Revive()
	elseif paramString == "GiveUp" then
		dradevan.framework.Manager_BLL.ReleaseView(Revive.bll)
		GamingBLL.Lose()
	end
end

function Revive._ReceiveMessage(paramInt, paramString, paramList)
end

function Revive._Destroy()
	Revive.bll = nil
end

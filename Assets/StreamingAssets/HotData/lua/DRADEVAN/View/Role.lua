-- Role: the role view's Lua class. Role i is the hero GameData.Name_Assetbundle_Role[i] and the form
-- RoleData.NSNS_FormType i (Role3D_Evbelio shows them, a drag turns them). A role is owned only once bought
-- (with coins, or paid through Data_Pay) and only an owned role can be used (Role3D_Evbelio.SetRoleIndex saves
-- it) or upgraded with coins.
Role = {}

local LuaTools = dradevan.Tools.LuaTools
local MessageBox = luanet.import_type("MessageBox")
local Attr = luanet.import_type("PublicData+Enum_RoleAttrIndex")

function Role._Init(gameObject, bll, listObject, params)
	Role.bll = bll
	Role.role3D = listObject[0]:GetComponent("Role3D_Evbelio")
	Role.info = listObject[1]:GetComponent("RoleUpgradeModel")
	Role.buy = listObject[2]:GetComponent("SelectRoleButtonModel")
	Role.count = #GameData.Name_Assetbundle_Role
	Role.index = math.max(Role.role3D:GetRoleIndex(), 1)
	Role.role3D:SetForm(Role.index)
	listObject[3]:GetComponent("Tools_UIDrag"):SetAction(function() Role.Turn(1) end, function() Role.Turn(-1) end)
	Role.Show()
end

function Role.Turn(delta)
	Role.index = (Role.index - 1 + delta) % Role.count + 1
	Role.role3D:ShowCharacter(Role.index)
	Role.Show()
end

function Role.Show()
	local i = Role.index
	local publicData = GodBLL.publicData
	local level = GodBLL.NSNS_formData[i].level
	Role.info:Set_SelectRoleInfo(level, level, publicData:GetRoleAttr(i, Attr.Name, 0), publicData:GetRoleAttr(i, Attr.ChongkeDescribe_Main, 0))
	Role.info:SetHead(publicData:GetRoleAttr(i, Attr.HeadSprite, 0))
	local owned = LuaTools.IsRoleUnlocked(i)
	Role.buy:ShowHideObject(not owned)
	if not owned then
		if Role.IsBoughtWithCoins(i) then
			Role.buy:Set(tonumber(publicData:GetRoleAttr(i, Attr.Price_Buy, 0)), "jinbi")
		else
			Role.buy:Set(Data_Pay.Price(publicData:GetRoleBuyType(i)), "rmb")
		end
	end
end

function Role.IsBoughtWithCoins(i)
	return tostring(GodBLL.publicData:GetBuyRolePayType(i)) == "Gold"
end

function Role._OnClick_Controller(paramInt, paramString, paramList)
	local i = Role.index
	local publicData = GodBLL.publicData
	if paramString == "Close" then
		dradevan.framework.Manager_BLL.ReleaseView(Role.bll)
	elseif paramString == "Use" then
		Role.role3D:SetRoleIndex(i, GameData.Role_FormName[i])
	elseif paramString == "Buy" and not LuaTools.IsRoleUnlocked(i) then
		if not Role.IsBoughtWithCoins(i) then
			Data_Pay.Pay(publicData:GetRoleBuyType(i), publicData:GetRoleAttr(i, Attr.Name, 0), Role.OnPaid, { index = i })
		elseif publicData:JinBi_Cut(tonumber(publicData:GetRoleAttr(i, Attr.Price_Buy, 0))) then
			Role.Unlock(i)
		else
			MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK, TextData.Info_NoJinBi, nil, nil, true)
		end
	elseif paramString == "Upgrade" and LuaTools.IsRoleUnlocked(i) then
		local data = GodBLL.NSNS_formData[i]
		if data.level < data.levelMax and publicData:JinBi_Cut(tonumber(publicData:GetRoleAttr(i, Attr.Price_LevelUp, data.level - 1))) then
			data.level = data.level + 1
			LuaTools.PlayerPrefs_Set("KeyLevel_" .. GameData.Role_FormName[i], data.level)
			Role.info:Set_UpgradeInfo(data.level, data.level, tonumber(publicData:GetRoleAttr(i, Attr.SkillSpeed, 0)))
		elseif data.level < data.levelMax then
			MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK, TextData.Info_NoJinBi, nil, nil, true)
		end
	end
end

-- The answer of the role's pay: only a paid one unlocks the role.
function Role.OnPaid(params, result)
	if result == Enum_PayResult.Success then
		Role.Unlock(params.index)
	end
end

function Role.Unlock(i)
	LuaTools.UnlockTheRole(i)
	if Role.bll then
		Role.Show()
	end
end

function Role._ReceiveMessage(paramInt, paramString, paramList)
end

function Role._Destroy()
	Role.bll = nil
	Role.role3D = nil
end

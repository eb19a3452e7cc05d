-- GamingItems: the run HUD's item buttons (GameMainRoot_Evbelio's GameUIRoot/Items runs this file when the run's UI
-- is shown). The skill button (GameMainBLL.ClickSkill) and the dash icon (ChongCi_CS, the dash items owned, shown
-- for the first seconds) are the C# side's; the buttons below spend an item the player owns on the run.
GamingItems = {}

local ItemID = luanet.import_type("dradevan.Item.Enum_ItemID")

-- The item each button spends, and what it does with the run (GameMainBLL_Evbelio).
local Buttons = {
	{ name = "Button_UseSkill", item = ItemID.Skill, use = function(evbelio) evbelio:UseItem_Skill() end },
	{ name = "Button_HuDun", item = ItemID.Revive_2, use = function(evbelio) evbelio:UseItem_HuDun() end },
	{ name = "Button_Large", item = ItemID.ChaoJiBianShen, use = function(evbelio) evbelio:RoleActon_DoLarge() end },
}

function GamingItems._Init()
	local items = GameMainBLL_Evbelio.instance.transform:FindChild("GameMain/GameUIRoot/Items")
	for _, button in ipairs(Buttons) do
		local object = items:FindChild(button.name)
		GamingItems.Show(object, button.item)
		object:GetComponent("LuaFramework_Delegate").action01 = function() GamingItems.Use(object, button) end
	end
	items:FindChild("Button_ChongCi"):GetComponent("ChongCi_CS"):InitDataIconNum()
end

function GamingItems.Show(object, item)
	object:FindChild("Num"):GetComponent("UILabel").text = tostring(GodBLL.publicData:GetItemNum(item))
end

-- An owned item is spent (the count goes down by one) and used; without one the click does nothing.
function GamingItems.Use(object, button)
	local publicData = GodBLL.publicData
	if publicData:GetItemNum(button.item) <= 0 then
		print("GamingItems: no " .. tostring(button.item))
		return
	end
	publicData:ChangeItemNum(button.item, -1)
	GamingItems.Show(object, button.item)
	print("GamingItems: used " .. tostring(button.item) .. ", " .. publicData:GetItemNum(button.item) .. " left")
	button.use(GameMainBLL_Evbelio.instance)
end

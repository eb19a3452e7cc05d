-- Shop: the shop view's Lua class. A buy button opens the pay panel (ZhiFu_View) for its pay point; the panel's
-- OK pays through Data_Pay, and only a paid answer gives the goods; cancelled, the panel slides away (TranslatePostion).
Shop = {}

-- What each pay point (by SomeCode.Enum_PayCodeType) gives once paid: a gift pack of Data_Xml, or coins.
local Goods = {
	[17] = { name = "全明星冲客", LiBao = 30001 },
	[24] = { name = "金币5000", JinBi = 5000 },
}

function Shop._Init(gameObject, bll, listObject, params)
	Shop.bll = bll
	Shop.zhiFu = listObject[0]:GetComponent("ZhiFu_View")
	Shop.slide = listObject[0]:GetComponent("TranslatePostion")
	-- LiBaoPushBLL.Enum_ViewType.商店: the gift packs this view pushes.
	GodBLL.publicData.liBaoPushBLL:StartPush(2)
end

function Shop._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "Close" then
		dradevan.framework.Manager_BLL.ReleaseView(Shop.bll)
	elseif paramString == "Buy" then
		Shop.payCode = paramInt
		Shop.zhiFu:InitData_ZhiFu(paramInt)
	elseif paramString == "PayOK" then
		Shop.zhiFu:ClickOK()
		Data_Pay.Pay(Shop.payCode, Goods[Shop.payCode].name, Shop.OnPaid, { payCode = Shop.payCode })
	elseif paramString == "PayCancel" then
		Shop.slide:ClickClose()
	end
end

function Shop.OnPaid(params, result)
	if result ~= Enum_PayResult.Success then
		return
	end
	local goods = Goods[params.payCode]
	local publicData = GodBLL.publicData
	if goods.JinBi then
		publicData:JinBi_Add(goods.JinBi)
	end
	if goods.LiBao then
		publicData:LiBao_LingQu(goods.LiBao)
		local node = publicData:Get_DaoJu_Node_33_From_ID_5(goods.LiBao)
		for i = 0, node.enum_libao.Length - 1 do
			dradevan.Tools.LuaTools.ChangeItemNum(node.enum_libao[i], node.num_libao[i])
		end
	end
end

function Shop._ReceiveMessage(paramInt, paramString, paramList)
end

function Shop._Destroy()
	Shop.bll = nil
	Shop.zhiFu = nil
	Shop.slide = nil
end

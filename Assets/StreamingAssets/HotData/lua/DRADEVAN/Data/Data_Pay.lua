-- Data_Pay: a pay through the device's pay SDK (AndroidManager.Pay_Lua) for a pay point of SomeCode, and what the
-- game does when the SDK answers cancelled or failed (AndroidManager calls Data_Pay.CallSDK_Android_Pay_Again).
Data_Pay = {}

local AndroidManager = dradevan.Tools.android.AndroidManager
local SomeCode = luanet.import_type("SomeCode")
local PayALL = luanet.import_type("PayALL")
local Convert = luanet.import_type("System.Convert")

-- A pay point (SomeCode.Enum_PayCodeType) as its number.
local function Code(payCode)
	return type(payCode) == "number" and payCode or Convert.ToInt32(payCode)
end

-- The price of a pay point, in yuan.
function Data_Pay.Price(payCode)
	return SomeCode.arrRMB[Code(payCode)]
end

-- Pays for the pay point payCode named desc; callback(params, result) gets the SDK's answer, an Enum_PayResult.
-- The row is the SDK's pay point: its number from 1 and its price.
function Data_Pay.Pay(payCode, desc, callback, params)
	payCode = Code(payCode)
	PayALL.Pay_New(payCode, nil)
	local row = { Index = payCode + 1, Price_SG = SomeCode.arrRMB[payCode] }
	AndroidManager.Pay_Lua(row, desc, callback, params, "")
end

function Data_Pay.CallSDK_Android_Pay_Again()
	AndroidManager.Toast(TextData.Info_PayNotDone)
end

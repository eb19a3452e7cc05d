-- Setting: the settings view's Lua class: background music and sound effects on or off (SoundManager, saved in
-- its PlayerPrefs), the render quality (GodBLL.quality, saved as KeyQuality) applied to the render setting. Closed, the
-- view zooms out (its ViewAnimation) and goes when that is over.
Setting = {}

local model = dradevan.framework.Manager_BLL.instance.model

function Setting._Init(gameObject, bll, listObject, params)
	Setting.bll = bll
	Setting.labels = { listObject[0]:GetComponent("UILabel"), listObject[1]:GetComponent("UILabel"), listObject[2]:GetComponent("UILabel") }
	Setting.anim = listObject[3]:GetComponent("ViewAnimation")
	Setting.Show()
end

function Setting.Show()
	Setting.labels[1].text = model.attrSoundBackOn and TextData.Info_On or TextData.Info_Off
	Setting.labels[2].text = model.attrSoundEffectOn and TextData.Info_On or TextData.Info_Off
	Setting.labels[3].text = TextData.Quality[model.attrQuality + 1]
end

function Setting._OnClick_Controller(paramInt, paramString, paramList)
	if paramString == "Close" then
		-- ViewAnimation.Enum_AnimationType.ZoomOut
		Setting.anim:SetAnimationType(1)
		Setting.anim:RunWithCallback(function() dradevan.framework.Manager_BLL.ReleaseView(Setting.bll) end)
		return
	elseif paramString == "Music" then
		model.attrSoundBackOn = not model.attrSoundBackOn
	elseif paramString == "Effect" then
		model.attrSoundEffectOn = not model.attrSoundEffectOn
	elseif paramString == "Quality" then
		model.attrQuality = (model.attrQuality + 1) % #TextData.Quality
		GodBLL.SetRenderSetting(GameData.RenderSetting_Menu)
	end
	Setting.Show()
end

function Setting._ReceiveMessage(paramInt, paramString, paramList)
end

function Setting._Destroy()
	Setting.bll = nil
	Setting.labels = nil
	Setting.anim = nil
end

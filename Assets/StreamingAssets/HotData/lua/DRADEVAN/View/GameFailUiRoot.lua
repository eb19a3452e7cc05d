-- GameFailUiRoot: the fail prompt (Resources Prefabs/UI/GameFailUiRoot) GameMainBLL shows when the hero dies, after
-- the revive tip on the first failure; it opens the revive view and goes.
GameFailUiRoot = {}

local GameObject = luanet.import_type("UnityEngine.GameObject")

function GameFailUiRoot._Init()
	GameObject.Destroy(GameObject.Find("GameFailUiRoot"))
	dradevan.framework.Manager_BLL.LoadViewByName("Revive", nil, false, nil, nil)
end

/*
 * Runs game loading as a numbered sequence of steps: the caller passes progress values to Update,
 * and each value with a case runs one step. Step 30 spawns the main root and caches its
 * GameRootBLL and the GameMainBLL it exposes. The pool, UI, stage, hero and camera-path steps use
 * those cached references, so they only do their work after step 30. Step 50 stores the
 * PlayerManager that the camera-path step, Step10 and the final entry step then use. Step 100
 * starts the game and clears the static instance.
 */
using System;
using UnityEngine;
using PathologicalGames;

using LuaInterface;
using dradevan;
using dradevan.Tools;
using dradevan.Road;

public class Tools_LoadingGame
{
	/// <summary>
	/// Each new object replaces the static instance, so the most recently constructed loader is the
	/// one reached through instance.
	/// </summary>
	public Tools_LoadingGame()
    {
        instance = this;
	}

    public static Tools_LoadingGame instance = null;
    private GameMainBLL game;
    private GameRootBLL gameRoot;
    private PlayerManager playerManager;
    /// <summary>
    /// Values without a case, and the empty cases 48, 52 and 80, do nothing.
    /// </summary>
    public void Update(int index)
    {
        switch (index)
        {
            case 10: Step_Temp(); break;
            case 20: Step0(); break;
            case 30: Step1_LoadGameMain(); break;
            // Cases 34 to 42 load pools 0 to 6 in order. Each is skipped if step 30 found no
            // prefab and left gameRoot null.
            case 34: if (gameRoot != null) gameRoot.LoadPool(0); break;
            case 36: if (gameRoot != null) gameRoot.LoadPool(1); break;
            case 38: if (gameRoot != null) gameRoot.LoadPool(2); break;
            case 40: if (gameRoot != null) gameRoot.LoadPool(3); break;
            case 42: if (gameRoot != null) { gameRoot.LoadPool(4); gameRoot.LoadPool(5); gameRoot.LoadPool(6); } break;
            case 44: if (game != null) game.LoadGameUIRoot(); break;
            case 46: if (game != null) game.LoadStage(); break;
            case 48: break;
            case 50: Step5_LoadHero(); break;
            case 52: break;
            case 56: Step6_LoadWhat(); break;
            case 60: GC.Collect(); break;
            case 66: Step8_LoadCameraPath(); break;
            case 70: Time.timeScale = 1; break;
            case 80: break;
            case 90: Step10(); break;
            //最后
            case 100: OnEnterGame(); break;
        }
    }



    public void Step_Temp()
    {
    }

    /// <summary>
    /// Blocks clicks through GodBLL until OnEnterGame clears the flag. It also resets per-stage
    /// counters, the time scale and the timers, unloads unused assets and collects garbage, then
    /// sets the endless flag from the stage mode chosen for loading.
    /// </summary>
    public void Step0()
    {
        GodBLL.isNotClick = true;

        GodBLL.ResetNum_InStage();

        Time.timeScale = 1f;
        TimeCounter.Clear(false);
        Resources.UnloadUnusedAssets();
        GC.Collect();

        ConstValue.isEndless = ConstValue.enumLoadStageMode == Enum_StageMode.无尽模式;

    }

    public void Step1_LoadGameMain()
    {
        string strName = "GameMainRoot_Evbelio";
        string strPrefabPath = ConstTools.GetPrefabPath(strName, Enum_PrefabType.UI);
        GameObject prefab = Resources.Load(strPrefabPath) as GameObject;
        // If the prefab fails to load, gameRoot and game keep their previous values, and the later
        // steps that check them for null skip their work.
        if (prefab)
        {
            Transform transFabLoading = PoolManager.Pools[Enum_PoolName.God.ToString()].Spawn(prefab.transform);
            // Cuts the spawned name back to the length of the prefab name. For example, a
            // 21-character name with a suffix added on spawn becomes exactly
            // "GameMainRoot_Evbelio".
            transFabLoading.transform.name = transFabLoading.transform.name.Substring(0, strName.Length);
            gameRoot = transFabLoading.GetComponent<GameRootBLL>();
            
            // game is null when the root's current BLL is not a GameMainBLL, and that also makes
            // the guarded steps skip.
            game = gameRoot.currentBLL as GameMainBLL;
            transFabLoading.gameObject.SetActive(true);
        }
    }

    public void Step2_LoadPool(int index)
    {
        if (gameRoot != null) gameRoot.LoadPool(index);
    }

    public void Step3_LoadGameUI()
    {
        if (game != null) game.LoadGameUIRoot();
    }

    public void Step4_LoadStage()
    {
        if (game != null) game.LoadStage();
    }

    /// <summary>
    /// Reads game without a null check, so it relies on step 30 having set it. It records the
    /// selected role as the in-game role, loads that role's model, and sets the hero's speed state
    /// to nomove.
    /// </summary>
    public void Step5_LoadHero()
    {
        GodBLL.roleTypeInGame = GodBLL.roleType;

        playerManager = game.LoadHero(GodBLL.GetModelIndex(GodBLL.roleType));
        playerManager.ChangePlayerSpeedType(Enum_PlayerSpeedState.nomove);
    }

    public void Step6_LoadWhat()
    {
        if (game != null) game.LoadRes();
    }

    public void Step7_CallGC()
    {
        GC.Collect();
    }

    public void Step8_LoadCameraPath()
    {
        //填写摄像机路径资源名字(RoadManager)
        if(playerManager != null && RoadManager.ins.scriptStraightManager.isHaveCamearPath)
        {
            // The hero is placed at (0, 10, -90). The path object, parented under game's
            // transform, goes to the same point with y set to 0, which is (0, 0, -90).
            Vector3 vec = new Vector3(0, 10, -90);
            playerManager.posRoleInMiddle = vec;
            playerManager.transform.position = vec;

            Transform cameraTrail = ObjectManager.LoadPrefab(Enum_PoolName.CameraPath.ToString(), RoadManager.ins.scriptStraightManager.strCameraPathName, game.transform);
            if(cameraTrail != null)
            {
                vec.y = 0;
                cameraTrail.position = vec;
                CameraPathBLL bll = cameraTrail.GetComponent<CameraPathBLL>();
                if(bll != null)
                {
                    // The path animator aims at the player's camera-path target and moves the main
                    // camera; game keeps the path and shows its skip button.
                    bll.scriptCameraAnimator.orientationTarget = playerManager.playerManagerEx.attrTransCameraPathTarget;
                    bll.scriptCameraAnimator.animationObject = Camera.main.transform;
                    game.scriptCameraPath = bll;
                    game.ShowHideSkipButton(true);
                }
            }
            
            //摄像机动画一播放的时候，禁止本地玩家使用摇杆控制一下玩家的动作
            playerManager.SetPlayerInput(false);
        }
    }

    public void Step9_SetTimeScale()
    {
        Time.timeScale = 1f;
    }

    public void Step10()
    {
        //1个玩家,答题模式开启相关设置
        if (ConstValue.attrStageMode == Enum_StageMode.答题模式 || ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            playerManager.StartWithArmor_NoSkill();
        }
    }

    /// <summary>
    /// Re-enables clicking and resets the sound pitch. It switches the hero model and plays idle
    /// when a camera path exists, then starts the game. Finally it drops the static instance, so
    /// this loader can no longer be reached through it.
    /// </summary>
    public void OnEnterGame()
    {
        QTEViewBLL.bTeachJLY = false;
        GodBLL.isNotClick = false;


        SoundManager.instance.ResetSoundPitch();

        if (playerManager != null)
        {
            playerManager.ChangePlayerModel(true);
            if (RoadManager.ins.scriptStraightManager.isHaveCamearPath)
            {
                playerManager.AnimatorIdle();
            }
        }

        if (game != null)
            game.GameStart();

        instance = null;
    }
}

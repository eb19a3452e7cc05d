/*
 * Bodiless boss that drives a camera show and a teaching event. Start registers the instance and
 * picks the show camera by name. BeginBossShow pauses the game for the show, then OnEvent fires
 * after fEventTime and runs the gesture or dialog teaching chosen by eVB_Type. EndBossShow undoes
 * the show and hides the boss. ForbiddenTheShow uses PlayerPrefs so each gesture teaching plays
 * only once.
 */
using UnityEngine;
using System.Collections.Generic;

public class VoidBoss : BasicBoss {

    /// <summary>
    /// Delay handed to TimeCounter before OnEvent runs; 0.5 by default.
    /// </summary>
    public float fEventTime=0.5f;
    /// <summary>
    /// Chooses the teaching event in OnEvent and the PlayerPrefs key checked in ForbiddenTheShow;
    /// the default value Length falls into the default branch of both switches.
    /// </summary>
    public dradevan.Item.Enum_VoidBoss_Type eVB_Type = dradevan.Item.Enum_VoidBoss_Type.Length;
	// Use this for initialization
	void Start () {
		ins = this;

		fBossLife = fBossMaxLife;

        myAI = transform.FindChild("skill").GetComponent<BossAI>();

		BossCamera[] showCams = transform.GetComponents<BossCamera>();
		// Cameras are matched by name; if two share a name the later one wins, and a missing name
		// leaves that field unset.
		foreach(var t in showCams)
		{
			if(t.cameraName == "bossShow")
			{
				bossShow = t;
			}
			else if(t.cameraName == "bossDead")
			{
				bossDead = t;
            }
        }
            


	}
	
	// Update is called once per frame
	void Update () {
		// Movement stops while the boss is inactive, while everything except the hero is paused,
		// or while time is frozen, as during the gesture wait.
		if (!IsActive ()) {
			return;
		}
		if (GameMainBLL.isPauseAllExceptHero) {
			return;
		}
		if (Time.timeScale == 0) {
			return;
		}

		UpdateBossPosition();


	}

    public override void BeginBossShow()
    {

        // Returns before bActive is set, so a skipped show leaves the boss inactive.
        if (ForbiddenTheShow())
        {
            return;
        }

        bActive = true;
        bossShow.cameraObject = GameMainBLL.instance.bossCamera;
        bossShow.cameraObject.SetActive(true);
        bossShow.cameraObject.camera.depth = 5;
        bossShow.InitialPos(GameMainBLL.instance.mainCamera.transform.position, PlayerManager.ins.GetCameraAim());
        bossShow.InitialAim(transform.position, transform.rotation);
        bossShow.end = new BossCamera.EndBossShow(this.EndBossShow);
        bossShow.ActiveCamera();
        PlayerManager.ins.PauseGame_ForShow(Enum_PauseTypeForShow.BossShow);

        TimeCounter.AddTimeData(fEventTime, OnEvent);

        if (dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            GameMainBLL.instance.EndGesture();
        }
    }




    private void OnEvent(List<object> nothing)
    {
        switch (eVB_Type)
        {
            case dradevan.Item.Enum_VoidBoss_Type.E_VB_GestureFirst:
                GameMainBLL.instance.BeginGesture();
                // Only the first gesture teaching freezes time and waits for a gesture; the
                // balloon one just shows its dialog.
                StopAndWaitforTheGesture();
                break;
            case dradevan.Item.Enum_VoidBoss_Type.E_VB_GestureQiqiu:
                GameMainBLL.instance.BeginGesture();
                GameMainBLL.instance.LoadTeachDialog(Enum_TeachDialogType.GestureQiqiu);
                break;
            default:
                GameMainBLL.instance.LoadTeachDialog(Enum_TeachDialogType.Archer);
                break;

        }
    }



	public override void EndBossShow ()
	{
	
		// Reverses BeginBossShow: it releases the camera and the end delegate, resumes the game
		// and hides the whole boss object.
		bossShow.cameraObject.SetActive(false);
		bossShow.cameraObject = null;
		bossShow.end = null;
		PlayerManager.ins.ResumeGame_ForShow(Enum_PauseTypeForShow.BossShow);
        (this.transform.gameObject).SetActive(false);

        if (dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            this.DetachIns();
        }

	}
	public override void DestroyCars ()
	{

	}

	public override void BeijiEnd ()
	{

	}



	public override void BossDead ()
	{

	}

	public override void BossHurt ()
	{
	
	}

	public override void ChangeAnimator (Enum_BossAnimatorState eState)
	{

	}

	public override void ChangeAnimator_DoAttack (int iState)
	{
	}

	public override void LoadEffect_chuchang ()
	{
	}

    private bool ForbiddenTheShow()
    {
        switch (eVB_Type)
        {
            case dradevan.Item.Enum_VoidBoss_Type.E_VB_GestureFirst:
                // An existing key means this teaching was already shown. Otherwise the key is
                // written now, so the show plays only on the first run.
                if (PlayerPrefs.HasKey(Enum_PlayerPrefsKey.KeyTeach_GestureFirst.ToString()))
                {
                    return true;
                }
                else
                {
                    dradevan.Tools.ConstTools.SetPlayerPrefsState(Enum_PlayerPrefsKey.KeyTeach_GestureFirst.ToString(),0);
                    return false;
                }
             
            case dradevan.Item.Enum_VoidBoss_Type.E_VB_GestureQiqiu:
                if (PlayerPrefs.HasKey(Enum_PlayerPrefsKey.KeyTeach_Gesture_QiQiu.ToString()))
                {
                    return true;
                }
                else
                {
                    dradevan.Tools.ConstTools.SetPlayerPrefsState(Enum_PlayerPrefsKey.KeyTeach_Gesture_QiQiu.ToString(), 0);
                    return false;
                }
               
            default:
                return false;

        }
    }


    private void StopAndWaitforTheGesture()
    {
        // Time scale 0 also halts Update here. TheGesture_OK undoes each of these steps once the
        // gesture manager invokes the callback set below.
        GameRootBLL.SetTimeScale(0);
        TimeCounter.PauseSomeCounter();
        if (GameMainBLL.instance != null)
        {
            GameMainBLL.instance.uiRootBLL.Pause_TimeGame_Curr();
        }

        dradevan.Item.ItemGestureManager.OnceGOK_Callback = TheGesture_OK;
        ShowHandDraw();

    }

    private void TheGesture_OK()
    {
        GameRootBLL.SetTimeScale(1);
        TimeCounter.ResumeSomeCounter();
        if (GameMainBLL.instance != null)
        {
            GameMainBLL.instance.uiRootBLL.Resume_TimeGame_Curr();
        }

        HideHandDraw();

    }

    private void ShowHandDraw()
    {
        GameMainBLL.instance.uiRootBLL.theHandDraw.gameObject.SetActive(true);
    }

    private void HideHandDraw()
    {
        GameMainBLL.instance.uiRootBLL.theHandDraw.gameObject.SetActive(false);
    }
}

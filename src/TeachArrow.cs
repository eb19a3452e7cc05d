/*
 * Pauses play while a pooled tutorial arrow is shown. On spawn it sets the paused-UI state and
 * hides the UI, and it shows objSound during the first two operate-sound counts. Despawn and
 * destroy both restore the running state. Destroy also plays a praise clip chosen by
 * iOperateSoundTime modulo 50.
 */
using UnityEngine;
using dradevan.Tools;

public class TeachArrow : MonoBehaviour
{
    public GameObject objSound = null;

    void Start()
    {
  
    }

    void OnSpawned()
    {
        GodBLL.gameState = Enum_GameState.Game_UI_Pause;
        ConstValue.isHideUI = true;

        if (objSound != null && GameMainBLL.instance != null)
        {
            // objSound is shown only while the count is below 2.
            if (GameMainBLL.instance.iOperateSoundTime < 2)
            {
                objSound.SetActive(true);
            }
        }
    }

    void OnDespawned()
    {
        GodBLL.gameState = Enum_GameState.Game_Running;
        ConstValue.isHideUI = false;
     }

    void OnDestroy()
    {
        GodBLL.gameState = Enum_GameState.Game_Running;
        ConstValue.isHideUI = false;

        if (GameMainBLL.instance != null)
        {
            int test = 0;
            // Trace: a count of 53 gives 3, which plays "Sound_Teach_chaozan"; only remainders 1,
            // 3 and 5 play a clip.
            test = GameMainBLL.instance.iOperateSoundTime % 50;
            switch(test)
            {
                case 1:
                    SoundManager.PlaySoundEffect_Evbelio("Sound_Teach_zan");
                    break;
                case 3:
                    SoundManager.PlaySoundEffect_Evbelio("Sound_Teach_chaozan");
                    break;
                case 5:
                    SoundManager.PlaySoundEffect_Evbelio("Sound_Teach_cool");
                    break;
                case 0:
                    break;
            }
        }
    }
}

/*
 * Drives one pooled camera-path cutscene for the main camera. LoadCameraPath takes an instance
 * from the CameraPath pool, places it, points its animator at the main camera and the player's
 * path target, optionally starts it and hands back the path's first control point. The public
 * Start_, End_ and Skip methods notify the game and the player; Start_OnCameraPathOver also stops
 * the animator and returns the object to the pool, which ends this instance's use.
 */
using UnityEngine;
using dradevan.Tools;

public class CameraPathBLL : MonoBehaviour
{
    public CameraPath scriptCameraPath;
    public CameraPathAnimator scriptCameraAnimator;

    /// <summary>
    /// 动画开始播放前延时显示角色（以防植物遮挡）
    /// </summary>
    public float fStartRunDelay = 3.2f;

    private float fTime;

    private bool isPause;

    /// <summary>
    /// 恢复播放暂定用的当前次数记录
    /// </summary>
    private int iCounterIndex;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// 在镜头路径开始跑的事件
    /// </summary>
    public void Start_OnCameraPathOver() {
        // The game is told first, then the animator is stopped and disabled before the transform
        // goes back to the pool.
        if (GameMainBLL_Evbelio.instance != null) {
            GameMainBLL_Evbelio.instance.Delegate_OnCameraPathOver();
        }

        scriptCameraAnimator.Stop();
        scriptCameraAnimator.enabled = false;

        ObjectManager.Destroy(Enum_PoolName.CameraPath.ToString(), transform);
    }

    public void Start_OnShowHeroAction() {
        if (PlayerManager.ins != null) {
            PlayerManager.ins.AnimatorSGShow();
        }
    }

    /// <summary>
    /// 在镜头路径结束跑的事件
    /// </summary>
    public void End_OnCameraPathOver() {
        if (PlayerManager.ins != null) {
            //显示英雄
            PlayerManager.ins.Evbelio_Animation_ShowWin();
        }
    }



    /// <summary>
    /// 结算立刻跳出镜头
    /// </summary>
    public void Skip() {
        // Skipping reuses Start_OnCameraPathOver, so the object goes back to the pool at once.
        Start_OnCameraPathOver();
    }

    void OnApplicationPause()
    {
        // Toggles rather than taking a paused flag, so the value flips on every call.
        isPause = !isPause;
    }

    /// <summary>
    /// 播放镜头剧情动画
    /// </summary>
    /// <param name="name"></param>
    /// <param name="parent"></param>
    /// <param name="position"></param>
    /// <param name="rotation"></param>
    /// <param name="isPlay"></param>
    /// <param name="startPoint"></param>
    /// <returns></returns>
    public static CameraPathBLL LoadCameraPath(string name, Transform parent, Vector3 position, Quaternion rotation, bool isPlay, ref CameraPathControlPoint startPoint)
    {
        Transform tran = ObjectManager.LoadPrefab(Enum_PoolName.CameraPath.ToString(), name, parent);

        CameraPathBLL scriptCameraPathBLL = null;
        if (tran != null)
        {
            tran.position = position;
            tran.rotation = rotation;
            scriptCameraPathBLL = tran.GetComponent<CameraPathBLL>();
            if (scriptCameraPathBLL != null)
            {
                // PlayerManager.ins and Camera.main must exist when a prefab carrying this
                // component loads.
                scriptCameraPathBLL.scriptCameraAnimator.orientationTarget = PlayerManager.ins.playerManagerEx.attrTransCameraPathTarget;
                scriptCameraPathBLL.scriptCameraAnimator.animationObject = Camera.main.transform;
                if (isPlay)
                {
                    scriptCameraPathBLL.scriptCameraAnimator.Play();
                }

                //取出镜头路径的开始点
                CameraPath scriptCameraPath = scriptCameraPathBLL.scriptCameraPath;
                if (scriptCameraPath != null && scriptCameraPath.numberOfPoints > 0)
                {
                    // startPoint is written only when the path has points, otherwise the caller's
                    // value stays; a null return means the prefab or the component was not found.
                    startPoint = scriptCameraPath[0];
               
                }
                
            }
        }

        return scriptCameraPathBLL;

    }
}

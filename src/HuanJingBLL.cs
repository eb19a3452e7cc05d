/*
 * Game-mode controller whose setup runs from OnSpawned instead of Start: the overridden Start is
 * empty, and OnSpawned calls the base Start before loading stage View_FS_1.
 */
using UnityEngine;

//不需要import
public class HuanJingBLL : ParentBLL {

    public HuanJingBLL() {
    }
    // Use this for initialization
    protected  override void  Start () {
	}

    //当开始游戏时调用，模型层通知BLL生成游戏开始时关卡数据
    private void OnSpawned()
    {
        base.Start();
        this.LoadStage("View_FS_1", Enum_ViewModel.HuanJing);
    }



    public void MoveCameraInPlayer()
    {
        if (this.mainCamera == null)
        {
            return;
        }
        Vector3 positionPlayer = this.mainCamera.transform.localPosition;
        // The old local position is reapplied under the new parent, so the camera's world position
        // changes.
        this.mainCamera.transform.parent = this.playerManager.transform;
        this.mainCamera.transform.localPosition = positionPlayer;
    }
	
}

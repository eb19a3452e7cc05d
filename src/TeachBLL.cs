/*
 * Runs step-by-step tutorials over the live UI. For a group and step number it finds the matching
 * active TeachInfo in the scene, then either shows a message box (money and dialog steps) or lifts
 * the target object into this overlay, under a dimming sprite, with a pointing hand beside it.
 * Every lifted object is recorded in listButtons, and 3D rotations in dicRotations, so
 * SetbackButtons can put it back before the next step. NextStep, the message box callback, pays
 * pending coins, restores objects, hides hand and dimming, then shows step+1. If TeachInfo
 * components exist but none matches, the overlay destroys itself. The static entry points reuse
 * the instance in ins or spawn the TeachRoot prefab.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// 所有教学
/// </summary>
public class TeachBLL : MonoBehaviour
{
    /// <summary>
    /// Live overlay instance. Start sets it and OnDestroy clears it, so the static entry points
    /// reuse one overlay instead of spawning another prefab.
    /// </summary>
    public static TeachBLL ins = null;

    public Transform transHand; //教学手

    public UISprite spriteBlack;
    public UISprite spriteBlack_3D;
    public GameObject obj_3D; //3D图片物体 包含摄像机
    public Camera cameraSelf;
    public Camera cameraSelf_3D;

    public Transform transNewParent; //教学挪动过来的父节点

    public Transform transDescribe; //描述父节点
    public UILabel labelDescribe; //描述文字

    TweenAlpha tweenAlpha; //灰屏控制 如果是左上角那个按钮, 则不灰屏alpha0.1
    Enum_TeachGroup enumGroup;
    /// <summary>
    /// Step being shown. NextStep increments it before looking up the following TeachInfo.
    /// </summary>
    int iCurrentStep;

    TweenAlpha tweenAlpha_3D; //灰屏控制 如果是左上角那个按钮, 则不灰屏alpha0.1

    /// <summary>
    /// Type and coin amount of the current step are kept so that NextStep pays a GiveMoney step's
    /// coins when the player leaves that step.
    /// </summary>
    TeachInfo.TeachType enumTeachType;
    int iGiveMoneyNum;

    private List<ButtonInfo> listButtons = new List<ButtonInfo>(); //缓存的Unity按钮的原父节点 待复位
    private Dictionary<GameObject, Quaternion> dicRotations = new Dictionary<GameObject, Quaternion>(); //3D按钮的原旋转 待复位

    ///<summary>
    /// 默认灰度
    ///</summary>
    float fBaseBlackRate = 0.67f;
    /// <summary>
    /// Target alpha for the 2D and 3D dim tweens. A Button step can override it with
    /// iBlackRate/255, and SetbackButtons resets it to fBaseBlackRate.
    /// </summary>
    float fCurBlackRate = 0.67f;


    void Awake()
    {
        tweenAlpha = spriteBlack.GetComponent<TweenAlpha>();
        tweenAlpha_3D = spriteBlack_3D.GetComponent<TweenAlpha>();

        //灰度背景隐藏
        float a = 1.0f / 255.0f;
        // An alpha of 1/255 (about 0.004) makes the 3D dim sprite practically invisible while it
        // stays active, until a Button_3D step tweens it.
        Color color = spriteBlack_3D.color;
        color.a = a;
        spriteBlack_3D.color = color;
    }

    void Start()
    {
        // Until Start runs, ins stays null for a freshly spawned overlay unless Teach_PreShow has
        // already assigned it.
        ins = this;
		dradevan.Tools.ConstValue.isUITeachModel = true;
    }

    void OnDestroy()
    {
        ins = null;
		dradevan.Tools.ConstValue.isUITeachModel = false;
    }

    /// <summary>
    /// Starts a group at step 0. When a step is found, the hand and dimming are hidden at once; for
    /// button steps MoveButton shows the hand again after its one-second wait, and the tween raises
    /// the dimming.
    /// </summary>
    public static void ShowTeach(Enum_TeachGroup group)
    {
        Transform tf = null;
        if (ins != null)
        {
            tf = ins.transform;
        }
        else
        {
            // No live overlay, so the TeachRoot prefab is spawned from the UI pool.
            tf = dradevan.Tools.ConstTools.NewPrefab(Enum_PrefabName.TeachRoot.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
        }

        if (tf != null)
        {
            TeachBLL teach = tf.GetComponent<TeachBLL>();
            if (teach != null)
            {
                bool bCan = teach.ShowTeach(group, 0);
                if (bCan)
                {
                    teach.ShowHideHand(false);
                    teach.ShowHideBlack(false);
                }
            }
        }
    }

    /// <summary>
    /// App启动时用到
    /// </summary>
    public static void Teach_PreShow()
    {
        // Spawns the overlay and registers it immediately. Its dim sprite drops to alpha 1/255, so
        // nothing darkens until a step runs.
        Transform tf = dradevan.Tools.ConstTools.NewPrefab(Enum_PrefabName.TeachRoot.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
        if (tf != null)
        {
            TeachBLL teach = tf.GetComponent<TeachBLL>();
            ins = teach;
            teach.spriteBlack.alpha = 1.0f / 255.0f;
        }
    }

    /// <summary>
    /// Same flow as ShowTeach(group), but it starts at the given step. For example, step 2 looks
    /// for the TeachInfo with this group and step == 2.
    /// </summary>
    public static void ShowTeach_AtStep(Enum_TeachGroup group, int step)
    {
        Transform tf = null;
        if (ins != null)
        {
            tf = ins.transform;
        }
        else
        {
            tf = dradevan.Tools.ConstTools.NewPrefab(Enum_PrefabName.TeachRoot.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
        }

        if (tf != null)
        {
            TeachBLL teach = tf.GetComponent<TeachBLL>();
            if (teach != null)
            {
                bool bCan = teach.ShowTeach(group, step);
                if (bCan)
                {
                    teach.ShowHideHand(false);
                    teach.ShowHideBlack(false);
                }
            }
        }
    }

    /// <summary>
    /// 显示指定组指定步骤的教学 找不到该步骤时复位按钮并销毁自己
    /// </summary>
    private bool ShowTeach(Enum_TeachGroup group, int step)
    {
        enumGroup = group;
        iCurrentStep = step;

        // FindObjectsOfType returns active components, so a step whose object is inactive counts
        // as missing.
        TeachInfo[] array = GameObject.FindObjectsOfType<TeachInfo>();
        if (array != null && array.Length > 0)
        {
            List<TeachInfo> list = new List<TeachInfo>();
            list.AddRange(array);
            // The first match is used. If two active components share a group and step, the scene
            // search order decides which one is used.
            TeachInfo info = list.FirstOrDefault(node => node.group == group && node.step == step);
            if (info != null)
            {
                enumTeachType = info.type;
                switch (info.type)
                {
                    case TeachInfo.TeachType.GiveMoney:
                        iGiveMoneyNum = info.iGiveMoneyNum;
                        // The string must split into exactly two parts on '|'. The first part
                        // becomes line one; the coin amount is appended to the second. For
                        // example, "A|B" with 50 gives "A" and then "B50". Any other part count
                        // makes the method return false and shows nothing.
                        string[] array_Money = info.strGiveMoneyInfo.Split('|');
                        if (array_Money.Length != 2)
                        {
                            return false;
                        }
                        else
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append(array_Money[0]);
                            sb.Append("\n");
                            sb.Append(array_Money[1]);
                            sb.Append(info.iGiveMoneyNum);

                            // The OK button calls NextStep, which pays iGiveMoneyNum and advances.
                            MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK, sb.ToString(), NextStep);
                        }
                        break;

                    case TeachInfo.TeachType.Button:
                            // Zero keeps the current rate (default 0.67). A value of 128, for
                            // example, gives 128/255 ≈ 0.50.
                            if (info.iBlackRate != 0)
                            {
                                fCurBlackRate = info.iBlackRate / 255.0f;
                            }
                            // The dimming starts now, while MoveButton waits one second before
                            // lifting the button.
                            StartTween();
                            StartCoroutine(MoveButton(info));

                        break;

                    case TeachInfo.TeachType.Dialog:
                        // Dialog steps use strGiveMoneyInfo as the whole message, without
                        // splitting it.
                        MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK, info.strGiveMoneyInfo, NextStep);
                        break;

                    case TeachInfo.TeachType.Button_3D:
                        // 3D steps use obj_3D's camera and dim sprite, so the 2D dim sprite is
                        // deactivated. NextStep reactivates it.
                        ShowHide3DCamera(true);
                        spriteBlack.gameObject.SetActive(false);
                        StartTween_3D();
                        StartCoroutine(MoveButton_3D(info));
                        break;
                }
                return true;
            }
            else
            {
                // No step matches, which ends the group. Lifted objects are restored and the
                // overlay is destroyed at once; the false result stops the callers from touching
                // it further.
                SetbackButtons();
                DestroyImmediate(gameObject);
            }
        }
        return false;
    }

    /// <summary>
    /// After a one-second wait, the target is moved under transNewParent at the same screen spot.
    /// Its camera maps world to screen, and this overlay's camera maps screen back to world. The
    /// original parent and position are saved first so they can be restored.
    /// </summary>
    IEnumerator MoveButton(TeachInfo target)
    {
        yield return new WaitForSeconds(1f);

        ButtonInfo info = new ButtonInfo();
        info.objButton = target.gameObject;
        info.position = target.transform.position;
        info.transParent = target.transform.parent;
        listButtons.Add(info);

        Vector3 screenPos = target.cameraSelf.WorldToScreenPoint(target.transform.position);
        Vector3 newWorldPos = cameraSelf.ScreenToWorldPoint(screenPos);

        target.transform.parent = transNewParent;
        target.transform.position = newWorldPos;
        // Deactivating and reactivating re-runs the object's OnDisable and OnEnable under its new
        // parent.
        target.gameObject.SetActive(false);
        target.gameObject.SetActive(true);

        Vector3 offset = new Vector3();
        Vector3 rotate = new Vector3();
        // Base uses a fixed offset (88, -16) and a 40° z rotation. PlayerSet takes the offset and
        // rotation from the TeachInfo.
        switch (target.handType)
        {
            case TeachInfo.HandOffsetType.Base:
                offset.Set(88, -16, 0);
                rotate.Set(0, 0, 40);
                break;

            case TeachInfo.HandOffsetType.PlayerSet:
                offset = target.v3HandOffset;

                rotate.x = target.v3HandRotate.x;
                rotate.y = target.v3HandRotate.y;
                rotate.z = target.v3HandRotate.z;
                break;
        }

        ShowHideHand(true);
        // The hand's local position is the button's local position plus the offset. A button at
        // (100, 50) with Base puts the hand at (188, 34).
        offset += target.transform.localPosition;
        transHand.transform.localPosition = offset;
        transHand.transform.eulerAngles = rotate;

        //标记其他需要显示的物体
        if (target.objNeedShow != null && target.objNeedShow.Count > 0)
        {
            // Extra objects are lifted the same way, converted through the target's camera rather
            // than their own.
            foreach (var objOther in target.objNeedShow)
            {
                this.MoveObject(objOther, target.cameraSelf);
            }
        }

        //描述
        if (target.strDescribe == string.Empty)
        {
            // An empty description hides the box.
            transDescribe.gameObject.SetActive(false);
        }
        else
        {
            transDescribe.gameObject.SetActive(true);
            labelDescribe.text = target.strDescribe;

            // The box sits at the hand's local position shifted by v2DescribeOffset.
            transDescribe.localPosition = transHand.localPosition;
            transDescribe.localPosition += new Vector3(target.v2DescribeOffset.x, target.v2DescribeOffset.y);
        }
    }

    /// <summary>
    /// Performs MoveButton's save-and-lift for a secondary object, with no delay and no hand.
    /// </summary>
    private void MoveObject(GameObject objOther, Camera cameraTarget)
    {
        ButtonInfo info = new ButtonInfo();
        info.objButton = objOther;
        info.position = objOther.transform.position;
        info.transParent = objOther.transform.parent;
        listButtons.Add(info);

        Vector3 screenPos = cameraTarget.WorldToScreenPoint(objOther.transform.position);
        Vector3 newWorldPos = cameraSelf.ScreenToWorldPoint(screenPos);

        objOther.transform.parent = transNewParent;
        objOther.transform.position = newWorldPos;

        objOther.SetActive(false);
        objOther.SetActive(true);
    }

    /// <summary>
    /// 3D variant of MoveButton. It copies the target camera's field of view and viewport rect to
    /// cameraSelf_3D, so one screen point maps to matching places in both cameras. It then moves
    /// the object into the 3D overlay and rebuilds its rotation.
    /// </summary>
    IEnumerator MoveButton_3D(TeachInfo target)
    {
        yield return new WaitForSeconds(1f);

        ButtonInfo info = new ButtonInfo();
        info.objButton = target.gameObject;
        info.position = target.transform.position;
        info.transParent = target.transform.parent;
        listButtons.Add(info);
        // Rotation is saved only for 3D objects. SetbackButtons restores it and removes the entry.
        dicRotations[target.gameObject] = target.transform.rotation;

        cameraSelf_3D.fieldOfView = target.cameraSelf.fieldOfView;
        cameraSelf_3D.rect = target.cameraSelf.rect;
        Vector3 oldWorldPos = target.transform.position;
        Vector3 screenPos = target.cameraSelf.WorldToScreenPoint(target.transform.position);
        Vector3 newWorldPos = cameraSelf_3D.ScreenToWorldPoint(screenPos);
        // The hand is a 2D element, so its position goes through cameraSelf instead of the 3D
        // camera.
        Vector3 newWorldPos_HandFor2D = cameraSelf.ScreenToWorldPoint(screenPos);


        // The tips of the object's up and forward vectors are projected through both cameras. This
        // gives the directions it must face in the overlay to look as it did on screen.
        Vector3 newUp = cameraSelf_3D.ScreenToWorldPoint(target.cameraSelf.WorldToScreenPoint(target.transform.position + target.transform.up));
        Vector3 newForward = cameraSelf_3D.ScreenToWorldPoint(target.cameraSelf.WorldToScreenPoint(target.transform.position + target.transform.forward));


        target.transform.parent = transNewParent;
        target.transform.position = newWorldPos;

        // Scale is read before the active toggle and written back after it.
        Vector3 theOldScale = target.transform.localScale;
        target.gameObject.SetActive(false);
        target.gameObject.SetActive(true);

        target.transform.localScale = theOldScale;
        // LookRotation uses the projected tips relative to the new position.
        target.transform.rotation = Quaternion.LookRotation(newForward - target.transform.position, newUp - target.transform.position);



        Vector3 offset = new Vector3();
        Vector3 rotate = new Vector3();
        switch (target.handType)
        {
            case TeachInfo.HandOffsetType.Base:
                offset.Set(88, -16, 0);
                rotate.Set(0, 0, 40);
                break;

            case TeachInfo.HandOffsetType.PlayerSet:
                offset = target.v3HandOffset;

                rotate.x = target.v3HandRotate.x;
                rotate.y = target.v3HandRotate.y;
                rotate.z = target.v3HandRotate.z;
                break;
        }

        ShowHideHand(true);
        transHand.transform.position = newWorldPos_HandFor2D;
        
        // Z is flattened after the world placement to keep the hand on the UI plane. The offset is
        // then added in local space.
        Vector3 posHand = transHand.transform.localPosition;
        posHand.z = 0f;
        transHand.transform.localPosition = posHand;
        transHand.transform.localPosition += offset;

        transHand.transform.eulerAngles = rotate;
    }

    /// <summary>
    /// 复位按钮
    /// </summary>
    private void SetbackButtons()
    {
        // Objects are restored in reverse order of lifting. An object lifted twice therefore ends
        // at its first saved parent and position.
        fCurBlackRate = fBaseBlackRate;

        GameObject obj = null;
        for (int i = listButtons.Count - 1; i >= 0; i-- )
        {
            obj = listButtons[i].objButton;
            // A null saved parent means the object is destroyed instead of restored.
            if (listButtons[i].transParent != null)
            {
                obj.transform.parent = listButtons[i].transParent;
                obj.transform.position = listButtons[i].position;
                Quaternion rot;
                if (dicRotations.TryGetValue(obj, out rot))
                {
                    obj.transform.rotation = rot;
                    dicRotations.Remove(obj);
                }

                // The toggle re-runs enable callbacks but keeps the object's own active state.
                bool active = obj.activeSelf;
                obj.SetActive(false);
                obj.SetActive(active);
            }
            else
            {
                GameObject.Destroy(obj);
            }

            listButtons.RemoveAt(i);
        }
    }

    /// <summary>
    /// Hiding the hand also hides the description box.
    /// </summary>
    private void ShowHideHand(bool show)
    {
        transHand.gameObject.SetActive(show);
        if (show == false)
        {
            transDescribe.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Restarts the 2D tween over half a second, then overrides from and to. The fade therefore
    /// runs from 0.1 up to fCurBlackRate.
    /// </summary>
    private void ResetTween()
    {
        if (tweenAlpha != null)
        {
            tweenAlpha.enabled = false;
            TweenAlpha.Begin(tweenAlpha.gameObject, 0.5f, 0f);

            tweenAlpha.from = 0.1f;
            tweenAlpha.to = fCurBlackRate;
        }
    }

    private void StartTween()
    {
        ResetTween();
        tweenAlpha.enabled = true;
    }

    private void StartTween_3D()
    {
        if (tweenAlpha_3D != null)
        {
            TweenAlpha.Begin(tweenAlpha_3D.gameObject, 0.5f, 0f);

            tweenAlpha_3D.from = 0.1f;
            tweenAlpha_3D.to = fCurBlackRate;
        }
    }

    private void ShowHideBlack(bool show)
    {
        // The shown alpha is 170/255 ≈ 0.67. The hidden alpha is 1/255, near invisible while the
        // sprite stays active.
        float a = show ? (1.0f / 255.0f) * 170.0f : 1.0f / 255.0f;
        Color color = spriteBlack.color;
        color.a = a;
        spriteBlack.color = color;
    }

    private void ShowHide3DCamera(bool show)
    {
        if (show)
        {
            obj_3D.SetActive(true);
        }
        else
        {
            obj_3D.SetActive(false);
        }
        
    }

    /// <summary>
    /// Does the same bookkeeping as NextStep, but shows the next step one frame later through a
    /// coroutine.
    /// </summary>
    public void NextStep_AfterFrame()
    {
        switch (enumTeachType)
        {
            case TeachInfo.TeachType.GiveMoney:
                // Coins are paid when the player leaves the GiveMoney step, after confirming the
                // box.
                GodBLL.publicData.JinBi_Add(iGiveMoneyNum);
                break;

            default:
                break;
        }

        // The new value selects the following TeachInfo. For example, step 1 leads to a lookup of
        // step 2.
        iCurrentStep++;
        SetbackButtons();

        // Undoes the deactivation made for Button_3D steps.
        if (!spriteBlack.gameObject.activeSelf)
        {
            spriteBlack.gameObject.SetActive(true);
        }

        ShowHideHand(false);
        ShowHideBlack(false);
        ShowHide3DCamera(false);
        StartCoroutine(NextStep_NextUpdate_(enumGroup, iCurrentStep));
    }

    public void NextStep()
    {
        switch (enumTeachType)
        {
            case TeachInfo.TeachType.GiveMoney:
                GodBLL.publicData.JinBi_Add(iGiveMoneyNum);
                break;

            default:
                break;
        }

        iCurrentStep++;
        SetbackButtons();

        if (!spriteBlack.gameObject.activeSelf)
        {
            spriteBlack.gameObject.SetActive(true);
        }

        ShowHideHand(false);
        ShowHideBlack(false);
        ShowHide3DCamera(false);
        ShowTeach(enumGroup, iCurrentStep);
    }

    IEnumerator NextStep_NextUpdate_(Enum_TeachGroup group, int step)
    {
        // Yielding a plain value waits one frame.
        yield return 1;    
        ShowTeach(enumGroup, iCurrentStep);
    }

    /// <summary>
    /// Static coroutine that advances the live overlay one frame later. It does nothing when no
    /// overlay exists.
    /// </summary>
    public static IEnumerator NextStep_NextUpdate()
    {
        yield return 1;
        if (ins != null)
        {
            ins.NextStep();
        }
    }

    /// <summary>
    /// Static coroutine that starts a group one frame later.
    /// </summary>
    public static IEnumerator NextStep_ShowTeach(Enum_TeachGroup group)
    {
        yield return 1;
        ShowTeach(group);
    }

}

/*
 * Spawns a touch marker from the pool at each press and along drags while isScreenTouch is set. On
 * mouse-down a marker appears at the pointer's world position. While the button is held, another
 * appears each time the pointer has moved at least fMoveDistance pixels from the last spawn point,
 * provided quality is at least 1. isOpen limits spawning to one marker per 0.03 seconds.
 * TranslatePostion slides a panel in when it is enabled and out on ClickClose, then hides obj.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TouchScreenAction : MonoBehaviour {

    public Transform transPrant;

    public Camera cameraMain;
    // Use this for initialization
    void Start()
    {

    }

    void OnPress(bool isPress) { }
    // Update is called once per frame
    void Update()
    {
        if (dradevan.Tools.ConstValue.isScreenTouch)
        {
            if (Input.GetMouseButtonDown(0))
            {
                posNow = Input.mousePosition;
                ShowPoint(posNow);
            }
            if (Input.GetMouseButton(0))
            {
                Vector2 current = Input.mousePosition; ;
                // Distance is measured from the last spawn point, not the press point, so a long
                // drag leaves a trail of markers about 40 pixels apart.
                if (Vector2.Distance(posNow, current) >= fMoveDistance)
                {
                    OnDrag(current);
                }
            }
        }
    }
    private Vector2 posNow;
    private bool isOpen = true;
    float fMoveDistance = 40f;
    private void ShowPoint(Vector2 point)
    {
        // Returns while the 0.03-second cooldown runs. OnDrag has already moved posNow, so the
        // skipped point still becomes the new reference.
        if (!isOpen) return;
        Transform trans = ObjectManager.LoadPrefab(Enum_PoolName.God.ToString(), "touch");
        trans.parent = transPrant;
        trans.localScale = Vector3.one;
        Vector3 pos = cameraMain.ScreenToWorldPoint(point);
        trans.position = pos;
        trans.gameObject.SetActive(true);


        isOpen = false;
        StartCoroutine(OpenShow());
    }

    IEnumerator OpenShow()
    {
        yield return new WaitForSeconds(0.03f);//延迟
        isOpen = true;
    }

    void Open(List<object> list)
    {
        isOpen = true;
    }
    void OnDrag(Vector2 current)
    {
        if ((int)GodBLL.quality >= 1)
        {
            posNow = current;
            ShowPoint(posNow);
        }
    }
}

public class TranslatePostion : MonoBehaviour {
    public GameObject obj;
    private Vector3 v3Init;//初始点
    private Vector3 v3Final;//终点
    public int posType = 1;
    public float x1;
    public float y1;
    public float z1;
    public float x2;
    public float y2;
    public float z2;

    // Use this for initialization
    void Start()
    {

    }

    void Init()
    {
        // posType 1 drops from a screen height above to y 120, 2 rises from a screen height below
        // to 0, and 3 uses the inspector values. Any other value keeps the previous vectors.
        switch (posType)
        {
            case 1:
                v3Init = new Vector3(0, Screen.height, 0);
                v3Final = new Vector3(0, 120, 0);
                break;
            case 2:
                v3Init = new Vector3(0, -Screen.height, 0);
                v3Final = new Vector3(0, 0, 0);
                break;
            case 3:
                v3Init = new Vector3(x1, y1, z1);
                v3Final = new Vector3(x2, y2, z2);
                break;
        }
    }

    void Init2() //close时候的最初位置，不进入OnEnable直接Closed
    {
        switch (posType)
        {
            case 1:
                v3Final = new Vector3(0, Screen.height, 0);
                v3Init = new Vector3(0, 120, 0);
                break;
            case 2:
                v3Final = new Vector3(0, -Screen.height, 0);
                v3Init = new Vector3(0, 0, 0);
                break;
            case 3:
                v3Final = new Vector3(x1, y1, z1);
                v3Init = new Vector3(x2, y2, z2);
                break;
        }
    }

    void OnEnable()
    {
        Init();
        transform.localPosition = v3Init;
        iTween_Move.Method_Move(v3Final, gameObject);
    }
    public void ClickClose()
    {
        Init2();
        transform.localPosition = v3Init;
        // Init2 swaps the endpoints, so closing plays the opening path in reverse and then calls
        // disable by name when it finishes.
        iTween_Move.Method_EndCall(v3Final, gameObject, gameObject, "disable");
    }

    void disable()
    {
        if (obj != null)
        {
            obj.SetActive(false);
        }
    }


}

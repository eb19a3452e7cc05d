/*
 * Shows a countdown bar for one active effect. Init places the bar, sets its tween to slide to x =
 * -70 on the same row, fills the bar and starts the timer. Each frame, Update reads the remaining
 * time from the UI root and shows remaining over total. At zero, Del calls ResetBoolBuff on the UI
 * root and destroys the object.
 */
using UnityEngine;
using dradevan;
using dradevan.Item;

public class BuffUI : MonoBehaviour {

    public BuffUI buffUi;

    GameUIRootBLL uiRoot;
    Enum_ItemSingleEffect ebuff;
    public float timeLess;//当前时间
    public float timeFinal;//最大时间
    float fillAmountLess;
    public UISlider slider;

    public GameObject obj;
    public UISprite spriteIcon;
    public UISprite spriteIconCD;

    
    public string buffName;
    public int indexPos;

    public int iChongCi = 0;

    public TweenPosition tp;

    bool isTimeStart = false;

	// Use this for initialization
	void Start () {
	}

    /// <summary>
    /// 初始化ui
    /// </summary>
    /// <param name="index"></param>
    /// <param name="v3Pos"></param>
    public void Init(GameUIRootBLL uiRoot, int index, Vector3 v3Pos, Enum_ItemSingleEffect ebuff, float times)
    {
        this.uiRoot = uiRoot;
        this.ebuff = ebuff;
        this.transform.localPosition = v3Pos;

        tp.from = v3Pos;
        tp.to = new Vector3(-70f, v3Pos.y,0);
        
        // iChongCi has to be set before Init. It is reset at the end of Init, so a value of 200
        // gives "KaiJu200" only once.
        if (iChongCi > 0)
        {
            buffName = "KaiJu" + iChongCi;
        }
        else
        {
            buffName = ebuff.ToString();
        }
        

        SetBuffName(buffName);

        this.gameObject.SetActive(true);
        obj.SetActive(true);


        timeLess = times;
        timeFinal = times;

        iChongCi = 0;

        isTimeStart = true;
    }

    public void SetBuffName(string name)
    {
        slider.value = 1;
    }

	// Update is called once per frame
    void Update()
    {
        if (isTimeStart)
        {
            timeLess = uiRoot.GetReleaseTime(ebuff);

            // This equals timeLess / timeFinal. With 10 s in total and 4 s left, the bar shows
            // 0.4.
            slider.value = 1 - ((timeFinal - timeLess) / timeFinal);
            if (timeLess <= 0)
            {
                // The flag is cleared first so that Update cannot call Del a second time.
                isTimeStart = false;

                Del();
            }
        }
	}

    /// <summary>
    /// 删除
    /// </summary>
    public void Del()
    {
        uiRoot.ResetBoolBuff(buffUi);
        DelMyself();
    }

    public void DelMyself()
    {
        if (this.gameObject)
        {
            isTimeStart = false;
            Destroy(this.gameObject);
        }
    }
}

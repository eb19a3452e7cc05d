/*
 * Plays a one-shot NGUI tween on its own GameObject: a scale, alpha or position tween chosen by
 * enumAnimType. GetTweener finds or adds the needed tween component and resets it, and InitTweener
 * fills in its range, duration and curve. RunWithCallback then plays it forward with an optional
 * finish callback. Run adds an isRun guard that stays set from the start of a play until the tween
 * finishes, the object is despawned or it is destroyed. With isRunOnStart set, Run fires on Start
 * and on each pool spawn.
 */
using UnityEngine;
//使用:
//实例化预制，动画
//GameObject go = (GameObject)GameObject.Instantiate(pre);
//ViewAnimation va = go.GetComponent<ViewAnimation>();
//va.SetAnimationType((int)ViewAnimation.Enum_AnimationType.MoveIn);
//va.RunWithCallback(delegate {  });//回调
[AddComponentMenu("DRADEVAN/ViewAnimation")]
public class ViewAnimation : MonoBehaviour
{
    //scale控制的是从大变小，位置控制的是起点到终点
    public enum Enum_AnimationType
    {
        ZoomIn,
        ZoomOut,
        FadeIn,
        FadeOut,
        MoveIn,
        MoveOut,
    }

    public Enum_AnimationType enumAnimType;

    //进入到游戏开始时默认开始动画
    public bool isRunOnStart = true;

    /// <summary>
    /// Both move types tween from v3StartPoint to v3EndPoint, so whether the object moves in or out
    /// depends only on these values. Zoom and fade do not use them.
    /// </summary>
    public Vector3 v3StartPoint = new Vector3();
    public Vector3 v3EndPoint = new Vector3();

    bool isRun = false;
	// Use this for initialization
	void Start ()
    {
        if (isRunOnStart)
        {
            Run();
        }
	}
	//池自带方法 ，进入池生成对象时开始动画
    void OnSpawned()
    {
        // Runs on every spawn from the pool. OnDespawned clears isRun so a recycled object can
        // play again.
        if(isRunOnStart)
        {
            Run();
        }
    }

    void OnDespawned()
    {
        isRun = false;
    }
    void OnDestroy()
    {
        isRun = false;
    }

    public void Run()
    {
        // A second Run during a play is ignored until RunCallback, despawn or destroy clears the
        // flag.
        if (isRun)
        {
            return;
        }
        isRun = true;

        RunWithCallback(RunCallback);
    }

    void RunCallback()
    {
        isRun = false;
    }

    /// <summary>
    /// Casts by position: 0 ZoomIn, 1 ZoomOut, 2 FadeIn, 3 FadeOut, 4 MoveIn, 5 MoveOut.
    /// </summary>
    public void SetAnimationType(int type)
    {
        enumAnimType = (Enum_AnimationType)type;
    }

    //TweetAlpha 渐变动画的是
    public void RunWithCallback(EventDelegate.Callback callback)
    {
        //淡入需要UIPanel
        if(enumAnimType == Enum_AnimationType.FadeIn || enumAnimType == Enum_AnimationType.FadeOut)
        {
            // Fade types need a UIPanel on the same object. Without one nothing plays and the
            // callback is never called.
            UIRect ui = GetComponent<UIPanel>();
            if(ui == null)
            {
                Debug.LogError("Error!~ Method Run() fade animation need panel.");
                return;
            }
        }

        UITweener tween = null;
        switch (enumAnimType)
        {
            case Enum_AnimationType.ZoomIn:
                tween = GetTweener(Enum_TweenType.TweenScale);
                break;
            case Enum_AnimationType.ZoomOut:
                tween = GetTweener(Enum_TweenType.TweenScale);
                break;
            case Enum_AnimationType.MoveOut:
                tween = GetTweener(Enum_TweenType.TweenPosition);
                break;
            case Enum_AnimationType.MoveIn:
                tween = GetTweener(Enum_TweenType.TweenPosition);
                break;
            case Enum_AnimationType.FadeIn:
                tween = GetTweener(Enum_TweenType.TweenAlpha);
                break;
            case Enum_AnimationType.FadeOut:
                tween = GetTweener(Enum_TweenType.TweenAlpha);
                break;
        }

        if (tween != null)
        {
            tween.enabled = true;

            // With a null callback, the tween's existing finish handlers are left as they are.
            if (callback != null)
            {
                tween.SetOnFinished(callback);
            }
            tween.PlayForward();
        }
        else
        {
            Debug.LogError("Error!~Method Run() tween is null.");
        }
    }
    
    enum Enum_TweenType
    {
        TweenScale,
        TweenAlpha,    
        TweenPosition,
    }
    void InitTweener(UITweener tween, Enum_TweenType type)
    {
        if(tween == null)
        {
            Debug.LogError("Error!~Method InitTweener() tween is null.");
            return;
        }

        switch (type)
        {
            case Enum_TweenType.TweenAlpha:
                {
                    TweenAlpha ta = tween as TweenAlpha;
                    switch (enumAnimType)
                    {
                        case Enum_AnimationType.FadeIn:
                            ta.from = 0.0f;
                            ta.to = 1.0f;
                            ta.duration = 1.2f;
                            ta.style = UITweener.Style.Once;
                            // Keyframes are (time, value, inTangent, outTangent). Flat at the
                            // start and slope 2 at the end, so the fade starts slowly and speeds
                            // up over 1.2 seconds.
                            ta.animationCurve = new AnimationCurve(new Keyframe(0.0f,0.0f,0.0f,0.0f),new Keyframe(1.0f,1.0f,2.0f,2.0f));
                            break;
                        case Enum_AnimationType.FadeOut:
                            ta.from = 1.0f;
                            ta.to = 0.0f;
                            ta.duration = 0.6f;
                            ta.style = UITweener.Style.Once;
                            ta.animationCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f, 0.0f, 0.0f), new Keyframe(1.0f, 1.0f, 1.0f, 0.0f));
                            break;
                    }
                }
                break;
            case Enum_TweenType.TweenPosition:
                {
                    TweenPosition tp = tween as TweenPosition;
                    switch (enumAnimType)
                    {
                        case Enum_AnimationType.MoveIn:
                            tp.from = v3StartPoint;
                            tp.to = v3EndPoint;
                            tp.duration = 0.4f;
                            tp.style = UITweener.Style.Once;
                            // Slope 2 at the start and flat at the end, so the move-in starts fast
                            // and settles over 0.4 seconds.
                            tp.animationCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f, 2.0f, 2.0f), new Keyframe(1.0f, 1.0f, 0.0f, 0.0f));
                            break;
                        case Enum_AnimationType.MoveOut:
                            tp.from = v3StartPoint;
                            tp.to = v3EndPoint;
                            tp.duration = 0.3f;
                            tp.style = UITweener.Style.Once;
                            tp.animationCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f, 0.0f, 0.0f), new Keyframe(1.0f, 1.0f, 2.0f, 2.0f));
                            break;
                    }
                }
                break;
            case Enum_TweenType.TweenScale:
                {
                    TweenScale ts = tween as TweenScale;
                    switch (enumAnimType)
                    {
                        case Enum_AnimationType.ZoomIn:
                            // Zoom always runs between zero and unit scale, regardless of the
                            // object's own scale.
                            ts.from = new Vector3(0.0f, 0.0f, 0.0f);
                            ts.to = new Vector3(1.0f, 1.0f, 1.0f);
                            ts.duration = 0.2f;
                            ts.style = UITweener.Style.Once;
                            ts.animationCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f, 0.0f, 0.0f), new Keyframe(1.0f, 1.0f, 2.0f, 2.0f));
                            break;
                        case Enum_AnimationType.ZoomOut:
                            ts.from = new Vector3(1.0f, 1.0f, 1.0f);
                            ts.to = new Vector3(0.0f, 0.0f, 0.0f);
                            ts.duration = 0.2f;
                            ts.style = UITweener.Style.Once;
                            ts.animationCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f, 0.0f, 0.0f), new Keyframe(1.0f, 1.0f, 2.0f, 2.0f));
                            break;
                    }
                }
                break;
        }
    }

    UITweener GetTweener(Enum_TweenType type)
    {
        //获取或者添加组件失败时用这个
        UITweener tween = null;

        //渐变动画
        switch(type)
        {
            case Enum_TweenType.TweenAlpha:
                 // Reuses an existing tween of the type so repeated plays do not stack components;
                 // only the first play adds one.
                 tween = GetComponent<TweenAlpha>();
                 if(tween == null)
                 {
                     tween = gameObject.AddComponent<TweenAlpha>();
                 }
                break;
            case Enum_TweenType.TweenPosition:
                tween = GetComponent<TweenPosition>();
                 if(tween == null)
                 {
                     tween = gameObject.AddComponent<TweenPosition>();
                 }
                break;
            case Enum_TweenType.TweenScale:
                tween = GetComponent<TweenScale>();
                 if(tween == null)
                 {
                     tween = gameObject.AddComponent<TweenScale>();
                 }
                break;
        }

        if(tween == null)
        {
            Debug.LogError("Error!~Method GetTweener() cannot find tween.");
        }
        else
        {
            //暂停的时候也播放动画
			if(Time.timeScale == 0 || GameMainBLL.instance != null)
			{
				// Whenever GameMainBLL.instance exists the tween runs on real time, not only when
				// timeScale is 0. It therefore plays during pauses and is unaffected by time
				// scaling.
				tween.ignoreTimeScale = true;
			}
			else{
				tween.ignoreTimeScale = false;
			}

            // Rewinds the reused component before its values are set, so each play starts from the
            // beginning rather than where the last one stopped.
            tween.ResetToBeginning();
            InitTweener(tween, type);
        }

        return tween;
    }
	
}

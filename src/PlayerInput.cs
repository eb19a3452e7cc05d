/*
 * Turns touch or mouse gestures into player movement commands. MouseTouch tracks the left mouse
 * button as a touch-like phase. PlayerInput records a Swipe from the press point, classifies its
 * direction against a pixel threshold and queues Left, Right, Up or Down on PlayerManager.ins.
 * Update drives only the touch path; the mouse path needs UpdateMousePhase to run before
 * HandleControls_mouse each frame. MiniTimer is a separate accumulator that reports when a total
 * time has passed.
 */
using UnityEngine;

public class MouseTouch
{
	public Vector2 vecBegan = new Vector2();
	public Vector2 vecNow = new Vector2();
	public MouseTouchPhase phase;
	private bool bDowning;

	public void Start()
	{
		bDowning = false;
		phase = MouseTouchPhase.None;
	}

	/// <summary>
	/// The phase goes from None to Began on button down, then to Moved once the position differs
	/// from the press point, and to Ended on button up. On the frame after Ended, it returns to
	/// None unless the button is pressed again.
	/// </summary>
	public void UpdatePhase()
	{
		if(bDowning)
		{
			vecNow = Input.mousePosition;
			//拖拽
			if (Input.GetMouseButtonUp(0))
			{
				phase = MouseTouchPhase.Ended;
				bDowning = false;
			}
			else
			{
				if (phase == MouseTouchPhase.Began)
				{
					if(vecNow != vecBegan)
					{
						phase = MouseTouchPhase.Moved;
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0))
			{
				phase = MouseTouchPhase.Began;
				// vecNow is set too, so HandleControls_mouse starts the swipe at the press point.
				vecBegan = vecNow = Input.mousePosition;
				bDowning = true;
			}
			else
			{
				phase = MouseTouchPhase.None;
			}
		}
	}
}

public class Swipe
{
	public Vector3 start;
    public float startTime;
	public Vector3 end;
	public float endTime;
}

public class PlayerInput
{
	//点击,手势记录
    private int iPixel_Click;
    /// <summary>
    /// Minimum time a press must be held before a move can complete a swipe; Ended or Canceled
    /// completes one at once.
    /// </summary>
    private float fTime_MinMove;

    private Swipe m_swipe = null;
    private SwipeDir m_eSwipeDir;
	private MouseTouch m_MouseTouch;

    //朝左右移动时，才响应指令。用于关闭 “加速奔跑技能”
    public bool bOnlyCommandLeftRight = false;

    public bool bAllowInput = true;

	public void Start()
	{
		m_MouseTouch = new MouseTouch();
		m_MouseTouch.Start();
	    m_swipe = new Swipe();

        // PlayerManager.ins must exist when Start runs; both thresholds are copied only once,
        // here.
        iPixel_Click = PlayerManager.ins.iPixel_Click;
        fTime_MinMove = PlayerManager.ins.fTime_MinMove;
    }

    public void SetPlayerInput(bool enable)
    {
        bAllowInput = enable;
        //防止滑动途中停止控制后残留滑动状态，需要清零
        m_MouseTouch.Start();

        // Changing input also clears the left-right-only restriction.
        SetPlayerInput_LeftRight(false);
    }

    public void SetPlayerInput_LeftRight(bool enable)
    {
        bOnlyCommandLeftRight = enable;
    }

   

    public void Update()
	{
        if (bAllowInput == false)
        {
            return;
        }

	    HandleControls_touch();
		return;
	}

    public void HandleControls_touch()
    {
        if (Input.touchCount > 0)
        {
            // Only the first touch is tracked.
            Touch touch = Input.touches[0];
            
            if (touch.phase == TouchPhase.Began)
            {
                m_swipe = new Swipe();
                m_swipe.start = touch.position;
                m_swipe.startTime = Time.time;
            }
            else if (m_swipe != null)
            {
                if (((touch.phase == TouchPhase.Moved) && (Time.time - m_swipe.startTime) > fTime_MinMove) ||
                    touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    m_swipe.endTime = Time.time;
                    m_swipe.end = touch.position;
                    SwipeDir swipeDir = AnalyzeSwipe(m_swipe);
                    if (swipeDir != SwipeDir.None)
                    {
                        HandleSwipe(swipeDir);
                        // Clearing the swipe means one gesture issues at most one command; later
                        // moves of the same touch are ignored until a new Began.
                        m_swipe = null;
                    }
                }
            }
            // A touch that ends without a clear direction drops its swipe.
            if (touch.phase == TouchPhase.Ended && m_swipe != null)
            {
                m_swipe.endTime = Time.time;
                m_swipe.end = touch.position;
                SwipeDir swipeDir = AnalyzeSwipe(m_swipe);
                if (swipeDir == SwipeDir.None)
                {
                    m_swipe = null;
                }
            }
        }
    }

	public void HandleControls_mouse()
	{
        if (GameMainBLL.instance != null)
        {
            if (GodBLL.isPause || GameMainBLL.instance.isGameOver)
            {
                return;
            }
        }

		if (m_MouseTouch.phase == MouseTouchPhase.None)
		{
			return;
		}

		if (m_MouseTouch.phase == MouseTouchPhase.Began)
		{
			m_swipe = new Swipe();
			m_swipe.start = m_MouseTouch.vecNow;
            m_swipe.startTime = Time.time;
		}

	    if (m_swipe != null)
	    {
            if (m_MouseTouch.phase == MouseTouchPhase.Moved && (Time.time - m_swipe.startTime) > fTime_MinMove ||
                m_MouseTouch.phase == MouseTouchPhase.Ended || m_MouseTouch.phase == MouseTouchPhase.Canceled)
            {
                m_swipe.endTime = Time.time;
			    m_swipe.end = m_MouseTouch.vecNow;
			    SwipeDir swipeDir = AnalyzeSwipe(m_swipe);
			    if(swipeDir != SwipeDir.None)
			    {
				    HandleSwipe(swipeDir);
				    m_swipe = null;
			    }
            }
	    }
            
	    if(m_MouseTouch.phase == MouseTouchPhase.Ended && m_swipe != null)
		{
            m_swipe.endTime = Time.time;
			m_swipe.end = m_MouseTouch.vecNow;
			SwipeDir swipeDir = AnalyzeSwipe(m_swipe);
			if (swipeDir == SwipeDir.None)
			{
			    m_swipe = null;
			}
		}
	}

	SwipeDir AnalyzeSwipe(Swipe swipe)
	{
		Vector3 vecDelta = swipe.end - swipe.start;
		SwipeDir eSwipeDir = SwipeDir.None;
        // With a threshold of 20, a delta of (10, 15) counts as a tap and yields None. A delta of
        // (30, -50) has |y| ≥ |x|, so it gives Down.
        if (Mathf.Abs(vecDelta.x) <= iPixel_Click && Mathf.Abs(vecDelta.y) <= iPixel_Click)
        {
            return SwipeDir.None;
        }

		// Ties between the two axes go to the vertical direction.
		if (Mathf.Abs(vecDelta.y) >= Mathf.Abs(vecDelta.x))
		{
			if(vecDelta.y > 0)
			{
                eSwipeDir = SwipeDir.Up;
			}
			else
			{
                eSwipeDir = SwipeDir.Down;
			}
		}
		else
		{
			if (vecDelta.x > 0)
			{
				eSwipeDir = SwipeDir.Right;
			}
			else
			{
				eSwipeDir = SwipeDir.Left;
			}
		}

		return eSwipeDir;
	}

	void HandleSwipe(SwipeDir swipeDir)
	{
        if (bAllowInput == false)
        {
            return;
        }

		switch(swipeDir)
		{
		case SwipeDir.Left:
			PlayerManager.ins.AddCommand(PlayerManager.ins.CommandLeft);
			break;
		case SwipeDir.Right:
			PlayerManager.ins.AddCommand(PlayerManager.ins.CommandRight);
			break;
		case SwipeDir.Up:
                // Vertical commands are dropped while bOnlyCommandLeftRight is set.
                if (bOnlyCommandLeftRight == false)
                {
                    PlayerManager.ins.AddCommand(PlayerManager.ins.CommandUp);
                }
			break;
		case SwipeDir.Down:
                if (bOnlyCommandLeftRight == false)
                {
                    PlayerManager.ins.AddCommand(PlayerManager.ins.CommandDown);
                }
			break;
		}
	}

	public void UpdateMousePhase()
	{
		m_MouseTouch.UpdatePhase();
	}
}
public class MiniTimer
{
	public float fTotalTime;
	public bool bWork;
	public float fReplyTime;	//恢复时间

	public void Start()
	{
		fTotalTime = 0;
		fReplyTime = 100;
		bWork = true;
	}

	/// <summary>
	/// 每次Update调用
	/// </summary>
	/// <returns><c>true</c>, 超过恢复时间, <c>false</c> otherwise.</returns>
	public bool Update(float fDelta)
	{
		// Returns true on every call once the total exceeds fReplyTime (100 after Start), until
		// End stops it; Start is needed to run it again.
		if (bWork)
		{
			fTotalTime += fDelta;
			if (fTotalTime > fReplyTime)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 响应后暂停，计时清零
	/// </summary>
	public void End()
	{
		// bWork is cleared as well, so Update keeps returning false even though the total is
		// zeroed.
		fTotalTime = 0;
		bWork = false;
	}
}

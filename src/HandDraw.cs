/*
 * Plays a looping hand gesture on real time, so time scale does not affect it: the hand holds at
 * the start pose, slides to the middle and then the end, holds, then hides until the 1.6-second
 * cycle repeats.
 */
using UnityEngine;

public class HandDraw : MonoBehaviour
{
    public Vector3 posStart;
    public Vector3 posMiddle;
    public Vector3 posEnd;
    public GameObject objHand;
    /// <summary>
    /// Phase boundaries in seconds; the last entry is the cycle length.
    /// </summary>
    private float[] fTimeStep = new float[] { 0.2f, 0.7f, 1.2f, 1.4f, 1.6f };
    private float fTimeStart = -1;

    private void Start()
    {
    }

    private void OnEnable()
    {
        objHand.SetActive(true);
        objHand.transform.localPosition = posStart;
        // Restarting the clock makes each enable begin a fresh cycle from the start pose.
        fTimeStart = Time.realtimeSinceStartup;
    }

    private void Update()
    {
        float _fTime = Time.realtimeSinceStartup - fTimeStart;
        _fTime = _fTime % fTimeStep[4];
        if (_fTime <= fTimeStep[0])
        {
            objHand.SetActive(true);
            objHand.transform.localPosition = posStart;
        }
        else if (_fTime <= fTimeStep[1])
        {
            // 0.5 is the gap between the first two boundaries; at 0.45 s the hand is halfway,
            // since (0.45 - 0.2) / 0.5 = 0.5.
            objHand.transform.localPosition = Vector3.Lerp(posStart, posMiddle, (_fTime - fTimeStep[0]) / 0.5f);
        }
        else if (_fTime <= fTimeStep[2])
        {
            objHand.transform.localPosition = Vector3.Lerp(posMiddle, posEnd, (_fTime - fTimeStep[1]) / 0.5f);
        }
        else if (_fTime <= fTimeStep[3])
        {
            objHand.transform.localPosition = posEnd;
        }
        else
        {
            objHand.SetActive(false);
        }
    }
}

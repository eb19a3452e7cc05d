/*
 * Box given by a min and max on each axis, which callers test against points in the boss's local
 * frame; IsPtInBox counts points lying on a face as inside.
 */
using UnityEngine;

public struct HurtBox
{
	private float xMin;
	private float xMax;
	private float yMin;
	private float yMax;
    private float zMin;
    private float zMax;
	
    /// <summary>
    /// Half-sizes build a box centred on the origin. A negative one such as x = -1 gives xMax -1
    /// below xMin 1, which only logs an error; the box is still built.
    /// </summary>
    public HurtBox(float x, float y, float z)
	{
		xMin = -x;
		xMax = x;
		yMin = -y;
		yMax = y;
        zMin = -z;
		zMax = z;

		if(xMax < xMin || yMax < yMin || zMax < zMin)
		{
			Debug.LogError("HurtBox初始化错误，请检查输入数值");
		}
	}

    public HurtBox(float xMin_, float xMax_, float yMin_, float yMax_, float zMin_, float zMax_)
    {
        xMin = xMin_;
        xMax = xMax_;
        yMin = yMin_;
        yMax = yMax_;
        zMin = zMin_;
        zMax = zMax_;

        if (xMax < xMin || yMax < yMin || zMax < zMin)
        {
            Debug.LogError("HurtBox初始化错误，请检查输入数值");
        }
    }


	public bool IsPtInBox(Vector3 pt)
	{
		if(pt.x > xMax || pt.x < xMin)
		{
			return false;
		}
		if(pt.y > yMax || pt.y < yMin)
		{
			return false;
		}
        if (pt.z > zMax || pt.z < zMin)
        {
            return false;
        }
        return true;
	}
}

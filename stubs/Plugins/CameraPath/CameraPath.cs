// Stand-in for the Camera Path Animator plug-in: CameraPath (the path's control points) and
// CameraPathControlPoint. CameraPathAnimator.cs moves an object along them.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A path through control points kept in the space of this object, so the path moves with it.</summary>
public class CameraPath : MonoBehaviour
{
	public List<CameraPathControlPoint> points = new List<CameraPathControlPoint>();

	public int numberOfPoints { get { return points.Count; } }

	public CameraPathControlPoint this[int index]
	{
		get
		{
			CameraPathControlPoint point = points[index];
			point.path = this;
			return point;
		}
	}
}

/// <summary>One point of a CameraPath, with the direction the camera looks there and an optional event.</summary>
[Serializable]
public class CameraPathControlPoint
{
	/// <summary>The position in the path object's space.</summary>
	public Vector3 localPosition;
	/// <summary>The looking direction in the path object's space; zero means along the path.</summary>
	public Vector3 localTrackDirection;
	/// <summary>A message sent to the animator's object when the animation reaches this point (empty: none).
	/// The last point's message is the path's finish event.</summary>
	public string eventName = "";

	[NonSerialized]
	internal CameraPath path;

	public Vector3 worldPosition
	{
		get { return path.transform.TransformPoint(localPosition); }
		set { localPosition = path.transform.InverseTransformPoint(value); }
	}

	public Vector3 trackDirection
	{
		get { return path.transform.TransformDirection(localTrackDirection); }
		set { localTrackDirection = path.transform.InverseTransformDirection(value); }
	}
}

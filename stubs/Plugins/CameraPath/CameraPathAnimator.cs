// Stand-in for the Camera Path Animator plug-in's CameraPathAnimator: moves animationObject along the
// CameraPath of the same object in game time, facing orientationTarget (or the points' track direction),
// and sends each point's event message as it passes the point; the last point's message is the finish event.
using System.Collections.Generic;
using UnityEngine;

public class CameraPathAnimator : MonoBehaviour
{
	public Transform animationObject;
	public Transform orientationTarget;
	/// <summary>Seconds of game time from the first point to the last.</summary>
	public float animationTime = 5f;

	CameraPath path;
	readonly List<float> distances = new List<float>();
	bool playing;
	int playCount;
	float elapsed;
	int nextEvent;

	/// <summary>Starts from the first point (enabling the animator if it was switched off).</summary>
	public void Play()
	{
		path = GetComponent<CameraPath>();
		if (path == null || path.numberOfPoints == 0 || animationObject == null)
		{
			Debug.LogError("CameraPathAnimator " + name + ": needs a CameraPath with points and an animationObject");
			return;
		}
		enabled = true;
		playing = true;
		playCount++;
		elapsed = 0f;
		nextEvent = 0;
		Advance(0f);
	}

	public void Stop()
	{
		playing = false;
		playCount++;
	}

	void Update()
	{
		if (!playing) return;
		elapsed += Time.deltaTime;
		Advance(animationTime <= 0f ? 1f : Mathf.Clamp01(elapsed / animationTime));
	}

	/// <summary>Places the object at fraction t of the path's length and sends the events passed.</summary>
	void Advance(float t)
	{
		int n = path.numberOfPoints;
		var p = new Vector3[n];
		for (int i = 0; i < n; i++) p[i] = path[i].worldPosition;

		// Distance along the path at each point (chord lengths); a path of one place counts points evenly.
		distances.Clear();
		distances.Add(0f);
		for (int i = 1; i < n; i++) distances.Add(distances[i - 1] + (p[i] - p[i - 1]).magnitude);
		float total = distances[n - 1];
		if (total < 1e-4f)
		{
			for (int i = 0; i < n; i++) distances[i] = i;
			total = n - 1;
		}
		float s = t * total;

		int seg = 0;
		while (seg < n - 2 && s > distances[seg + 1]) seg++;
		Vector3 pos;
		Vector3 track;
		if (n == 1)
		{
			pos = p[0];
			track = path[0].trackDirection;
		}
		else
		{
			float len = distances[seg + 1] - distances[seg];
			float u = len <= 0f ? 1f : Mathf.Clamp01((s - distances[seg]) / len);
			Vector3 before = seg > 0 ? p[seg - 1] : p[seg];
			Vector3 after = seg + 2 < n ? p[seg + 2] : p[seg + 1];
			pos = CatmullRom(before, p[seg], p[seg + 1], after, u);
			Vector3 d0 = path[seg].trackDirection, d1 = path[seg + 1].trackDirection;
			track = d0.sqrMagnitude > 0f && d1.sqrMagnitude > 0f ? Vector3.Lerp(d0, d1, u) : p[seg + 1] - p[seg];
		}

		animationObject.position = pos;
		Vector3 look = orientationTarget != null ? orientationTarget.position - pos : track;
		if (look.sqrMagnitude > 1e-8f) animationObject.rotation = Quaternion.LookRotation(look);

		if (t >= 1f) playing = false;
		int run = playCount;
		// A message that stops or restarts the animation ends this run's events.
		while (run == playCount && nextEvent < n && (t >= 1f || distances[nextEvent] <= s))
		{
			string message = path[nextEvent].eventName;
			nextEvent++;
			if (!string.IsNullOrEmpty(message)) gameObject.SendMessage(message);
		}
	}

	/// <summary>The Catmull-Rom spline from b to c (a and d are the neighbouring points).</summary>
	static Vector3 CatmullRom(Vector3 a, Vector3 b, Vector3 c, Vector3 d, float u)
	{
		float u2 = u * u, u3 = u2 * u;
		return 0.5f * (2f * b + (c - a) * u + (2f * a - 5f * b + 4f * c - d) * u2 + (3f * b - a - 3f * c + d) * u3);
	}
}

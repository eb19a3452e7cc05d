// Stand-in for the game's modified copy of the point-cloud gesture recognizer plug-in ($P-style matching):
// PointCloudRegognizer (sic), PointCloudGesture, PointCloudPoint and PointCloudGestureTemplate.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PointCloudGestureRecognizer
{
	public class PointCloudPoint
	{
		/// <summary>Screen position in pixels.</summary>
		public Vector2 Position;

		public PointCloudPoint(Vector2 position)
		{
			Position = position;
		}
	}

	/// <summary>One stroke being drawn or just drawn; eGestureType2015 is the matched template once Complete.</summary>
	public class PointCloudGesture : Gesture
	{
		public readonly List<PointCloudPoint> RawPoints = new List<PointCloudPoint>();
		public PointCloudGestureTemplate eGestureType2015;
	}

	/// <summary>A shape to recognize: a single stroke of points (screen-style, y up) and the panels that show it.</summary>
	[Serializable]
	public class PointCloudGestureTemplate
	{
		public Enum_GestureType2015 eMyType;
		public List<Vector2> points = new List<Vector2>();
		/// <summary>Prefab names of the big and the small panel icon of this gesture.</summary>
		public string gesturePanelBig = "";
		public string gesturePanelSmall = "";

		public string GetGesturePanel(bool bBig)
		{
			return bBig ? gesturePanelBig : gesturePanelSmall;
		}
	}

	/// <summary>
	/// While its object is active, follows the first touch: a stroke from touch down to touch up. It raises
	/// OnGesture with Ready when a stroke begins, InProgress as it grows, and at its end Complete with the
	/// closest template (among the types in lstGestureInRunning_, all when that is null) if the point-cloud
	/// distance is under matchThreshold, otherwise Failed.
	/// </summary>
	public class PointCloudRegognizer : MonoBehaviour
	{
		const int SampleCount = 32;

		public List<PointCloudGestureTemplate> newTemplates = new List<PointCloudGestureTemplate>();
		/// <summary>The largest point-cloud distance (of shapes scaled to a unit box) that still matches.</summary>
		public float matchThreshold = 1.5f;
		/// <summary>Strokes shorter than this (pixels) fail without matching.</summary>
		public float minStrokeLength = 20f;

		[NonSerialized]
		public IList<Enum_GestureType2015> lstGestureInRunning_;

		public event GestureEventHandler<PointCloudGesture> OnGesture;

		PointCloudGesture current;

		void OnDisable()
		{
			current = null;
		}

		void Update()
		{
			if (Input.touchCount == 0) return;
			Touch touch = Input.touches[0];
			bool ended = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;

			if (current == null || touch.phase == TouchPhase.Began)
			{
				if (ended) return;
				current = new PointCloudGesture();
				current.RawPoints.Add(new PointCloudPoint(touch.position));
				Raise(current, GestureRecognitionState.Ready);
				return;
			}

			List<PointCloudPoint> raw = current.RawPoints;
			if (raw[raw.Count - 1].Position != touch.position) raw.Add(new PointCloudPoint(touch.position));
			if (!ended)
			{
				Raise(current, GestureRecognitionState.InProgress);
				return;
			}

			PointCloudGesture gesture = current;
			current = null;
			gesture.eGestureType2015 = touch.phase == TouchPhase.Ended ? Recognize(gesture.RawPoints) : null;
			Debug.Log("PointCloudRegognizer: a stroke of " + gesture.RawPoints.Count + " points, " + (gesture.eGestureType2015 != null ? "matched gesture " + (int)gesture.eGestureType2015.eMyType : "no match"));
			Raise(gesture, gesture.eGestureType2015 != null ? GestureRecognitionState.Complete : GestureRecognitionState.Failed);
		}

		void Raise(PointCloudGesture gesture, GestureRecognitionState state)
		{
			gesture.State = state;
			if (OnGesture != null) OnGesture(gesture);
		}

		PointCloudGestureTemplate Recognize(List<PointCloudPoint> raw)
		{
			var stroke = new List<Vector2>(raw.Count);
			foreach (PointCloudPoint p in raw) stroke.Add(p.Position);
			if (PathLength(stroke) < minStrokeLength) return null;
			Vector2[] cloud = Normalize(stroke);

			PointCloudGestureTemplate best = null;
			float bestDistance = float.MaxValue;
			foreach (PointCloudGestureTemplate template in newTemplates)
			{
				if (template == null || template.points == null || template.points.Count < 2) continue;
				if (lstGestureInRunning_ != null && !lstGestureInRunning_.Contains(template.eMyType)) continue;
				if (PathLength(template.points) <= 0f) continue;
				float d = GreedyCloudMatch(cloud, Normalize(template.points));
				if (d < bestDistance)
				{
					bestDistance = d;
					best = template;
				}
			}
			return bestDistance < matchThreshold ? best : null;
		}

		static float PathLength(List<Vector2> points)
		{
			float length = 0f;
			for (int i = 1; i < points.Count; i++) length += Vector2.Distance(points[i - 1], points[i]);
			return length;
		}

		/// <summary>Resamples to SampleCount points evenly spaced along the stroke, scales the larger side of the
		/// bounding box to 1 and moves the centroid to the origin.</summary>
		static Vector2[] Normalize(List<Vector2> points)
		{
			var result = new Vector2[SampleCount];
			float interval = PathLength(points) / (SampleCount - 1);
			result[0] = points[0];
			int count = 1;
			float walked = 0f;
			Vector2 prev = points[0];
			for (int i = 1; i < points.Count && count < SampleCount; i++)
			{
				Vector2 next = points[i];
				float d = Vector2.Distance(prev, next);
				while (d > 0f && walked + d >= interval && count < SampleCount)
				{
					float k = (interval - walked) / d;
					prev = new Vector2(prev.x + k * (next.x - prev.x), prev.y + k * (next.y - prev.y));
					result[count++] = prev;
					d = Vector2.Distance(prev, next);
					walked = 0f;
				}
				walked += d;
				prev = next;
			}
			while (count < SampleCount) result[count++] = points[points.Count - 1];

			float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
			float cx = 0f, cy = 0f;
			foreach (Vector2 p in result)
			{
				minX = Math.Min(minX, p.x);
				minY = Math.Min(minY, p.y);
				maxX = Math.Max(maxX, p.x);
				maxY = Math.Max(maxY, p.y);
				cx += p.x;
				cy += p.y;
			}
			float size = Math.Max(maxX - minX, maxY - minY);
			if (size <= 0f) size = 1f;
			cx /= SampleCount;
			cy /= SampleCount;
			for (int i = 0; i < SampleCount; i++) result[i] = new Vector2((result[i].x - cx) / size, (result[i].y - cy) / size);
			return result;
		}

		/// <summary>The smallest weighted matching distance between the clouds, trying several starting points in
		/// both directions.</summary>
		static float GreedyCloudMatch(Vector2[] a, Vector2[] b)
		{
			int n = a.Length;
			int step = Math.Max(1, (int)Math.Floor(Math.Sqrt(n)));
			float min = float.MaxValue;
			for (int start = 0; start < n; start += step)
			{
				min = Math.Min(min, Math.Min(CloudDistance(a, b, start), CloudDistance(b, a, start)));
			}
			return min;
		}

		/// <summary>Pairs each point of a, from start on, with the nearest point of b not yet taken; earlier pairs
		/// weigh more (1 down to 1/n).</summary>
		static float CloudDistance(Vector2[] a, Vector2[] b, int start)
		{
			int n = a.Length;
			var taken = new bool[n];
			float sum = 0f;
			for (int k = 0; k < n; k++)
			{
				Vector2 p = a[(start + k) % n];
				int nearest = -1;
				float nearestDistance = float.MaxValue;
				for (int j = 0; j < n; j++)
				{
					if (taken[j]) continue;
					float d = Vector2.Distance(p, b[j]);
					if (d < nearestDistance)
					{
						nearestDistance = d;
						nearest = j;
					}
				}
				taken[nearest] = true;
				sum += (1f - (float)k / n) * nearestDistance;
			}
			return sum;
		}
	}
}

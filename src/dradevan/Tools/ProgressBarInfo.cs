/*
 * Drives a slider from an integer count. SetValue(current, max) fixes the step at 1/max. Later
 * updates write step × current to the slider, forced to 1 once current reaches max. With max 4 and
 * current 1, the slider shows 0.25.
 */
using System;
using System.Text;
using UnityEngine;

namespace dradevan.Tools
{
	[Serializable]
	public class ProgressBarInfo
	{
		public UISlider sliderProgressBar = null;
		private int iCurrent = 0;
		private int iMax = 0;
		private float fStep = 0f;
		public Action action_OnFinish;

		public ProgressBarInfo()
		{}

		public string attrPercent
		{
			get
			{
				int percent = attrPercentValue;
				StringBuilder sb = new StringBuilder();
				sb.Append(percent);
				sb.Append("%");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Returns exactly 0 and 100 at the ends. In between it truncates the slider value, so
		/// 0.333 reads as 33.
		/// </summary>
		public int attrPercentValue
		{
			get
			{
				int iPercent = 1;
				if (iCurrent == iMax)
				{
					iPercent = 100;
				}
				else if (iCurrent == 0)
				{
					iPercent = 0;
				}
				else
				{
					iPercent = (int)(sliderProgressBar.value * 100f);
				}
				return iPercent;
			}
		}

		public string attrNumInfo
		{
			get
			{
				var sb = new StringBuilder();
				sb.Append(iCurrent);
				sb.Append('/');
				sb.Append(iMax);
				return sb.ToString();
			}
		}

		public void ShowHide(bool show)
		{
			if (sliderProgressBar != null)
			{
				sliderProgressBar.gameObject.SetActive(show);
			}
		}

		public void SetValue(int current, int max)
		{
			iMax = max;
			iCurrent = current;
			if (iMax == 0)
			{
				throw new DivideByZeroException("iMax value is zero!~");
			}

			fStep = 1f / iMax;
			UpdateProgressBar();
		}

		/// <summary>
		/// Uses the step from the last two-argument call; before any such call, the step is 0.
		/// </summary>
		public void SetValue(int current)
		{
			iCurrent = current;
			UpdateProgressBar();
		}

		public void SetValue_Directly(float value)
		{
			value = Mathf.Clamp(value, 0f, 1f);
			sliderProgressBar.value = value;
		}

		/// <summary>
		/// Once current has reached max, each call runs action_OnFinish instead of advancing.
		/// </summary>
		public void NextStep()
		{
			if (iCurrent >= iMax)
			{
				if (action_OnFinish != null)
				{
					action_OnFinish();
				}
				return;
			}

			iCurrent++;
			UpdateProgressBar();
		}

		//---私有方法----
		void UpdateProgressBar()
		{
			float currentValue = fStep * iCurrent;
			if (iCurrent >= iMax)
			{
				currentValue = 1f;
			}

			sliderProgressBar.value = currentValue;
		}

	}

}

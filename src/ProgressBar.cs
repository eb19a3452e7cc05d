using UnityEngine;

/// <summary>
/// The progress bar of a stage: how far the hero has run (the straight distance) of the distance
/// the stage asks for, updated every frame by the game; with the UI root given, the UI shows it too.
/// </summary>
public class ProgressBar : MonoBehaviour
{
	/// <summary>
	/// The bar (or slider) on this object that shows the progress; none means the value is only passed on.
	/// </summary>
	private UIProgressBar bar;

	void Awake()
	{
		bar = GetComponent<UIProgressBar>();
	}

	/// <summary>
	/// Shows iCurrent of fTotal and passes it to the game UI. Called every frame.
	/// </summary>
	public void UpdatePrtgressBar(float fTotal, int iCurrent, GameUIRootBLL uiRootBLL)
	{
		float fProgress = UpdateProgress(fTotal, iCurrent);
		if (uiRootBLL != null)
		{
			// The UI root's run marker (spriteFill_BiaoJi) fills by the same share.
			uiRootBLL.UpdateRunUI(fProgress);
		}
	}

	/// <summary>
	/// Shows iCurrent of fTotal. Called every frame.
	/// </summary>
	public void UpdatePrtgressBar(float fTotal, int iCurrent)
	{
		UpdateProgress(fTotal, iCurrent);
	}

	/// <summary>
	/// The share of the distance run, 0 to 1 (a total of 0 or less counts as reached), shown on the bar.
	/// </summary>
	private float UpdateProgress(float fTotal, int iCurrent)
	{
		float fProgress = fTotal <= 0f ? 1f : Mathf.Clamp01(iCurrent / fTotal);
		if (bar != null)
		{
			bar.value = fProgress;
		}
		return fProgress;
	}
}

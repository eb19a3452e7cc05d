// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The progress bar of a stage: how far the hero has run (the straight distance) of the distance
/// the stage asks for, updated every frame by the game; with the UI root given, the UI shows it too.
/// </summary>
public class ProgressBar : MonoBehaviour
{
	/// <summary>
	/// Shows iCurrent of fTotal and passes it to the game UI. Called every frame.
	/// </summary>
	public void UpdatePrtgressBar(float fTotal, int iCurrent, GameUIRootBLL uiRootBLL)
	{
		// skeleton
	}

	/// <summary>
	/// Shows iCurrent of fTotal. Called every frame.
	/// </summary>
	public void UpdatePrtgressBar(float fTotal, int iCurrent)
	{
		// skeleton
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The materials of a hero model: the objects whose materials the hero fades (half hidden while it
/// changes character in the menu) and restores, and the hook Lua sets to get the hiding rate. A
/// fade sets the alpha of each material's colour to the rate (1 shown, 0 hidden) and runs in
/// Update over real time; the hero in a run has this component turned off.
/// </summary>
public class PlayerMaterial : MonoBehaviour
{
	public delegate void delegate_UseHiddingRate(float rate);

	/// <summary>
	/// The parts of the model whose materials are faded.
	/// </summary>
	public List<GameObject> materials = new List<GameObject>();

	/// <summary>
	/// Told the rate every frame the model fades (the name label follows it); set from Lua
	/// (Role3D_Evbelio).
	/// </summary>
	public delegate_UseHiddingRate UseHiddingRate;

	// The colours the materials had before the first fade.
	private List<Material> listMaterial = new List<Material>();
	private List<Color> listColor = new List<Color>();

	private bool bFading = false;
	private float fRateFrom;
	private float fRateTo;
	private float fTimeWait;
	private float fTimeFade;
	private float fTimeTaken;

	/// <summary>
	/// Shows the model half hidden and fades it from fRateFrom to fRateTo over fTime (the new hero
	/// comes in from 0.2 to 1).
	/// </summary>
	public void HalfHide(float fRateFrom, float fRateTo, float fTime)
	{
		StartFade(fRateFrom, fRateTo, 0f, fTime);
	}

	/// <summary>
	/// Half hides the model to fRate after waiting fTimeWait, while the character change of fDelay
	/// seconds runs: the old hero fades out over the rest of fDelay.
	/// </summary>
	public void WaitAndHalfHide(float fRate, float fTimeWait, float fDelay)
	{
		StartFade(1f, fRate, fTimeWait, fDelay - fTimeWait);
	}

	/// <summary>
	/// Gives the model its own colours back and stops a fade.
	/// </summary>
	public void RestoreColor()
	{
		bFading = false;
		for (int i = 0; i < listMaterial.Count; i++)
		{
			listMaterial[i].color = listColor[i];
		}
		if (UseHiddingRate != null)
		{
			UseHiddingRate(1f);
		}
	}

	void Update()
	{
		if (!bFading)
		{
			return;
		}
		// Real time, the clock of the timer that swaps the heroes (TimeCounter).
		fTimeTaken += Time.unscaledDeltaTime;
		if (fTimeTaken < fTimeWait)
		{
			return;
		}
		float k = fTimeFade <= 0f ? 1f : Mathf.Clamp01((fTimeTaken - fTimeWait) / fTimeFade);
		SetRate(Mathf.Lerp(fRateFrom, fRateTo, k));
		if (k >= 1f)
		{
			bFading = false;
		}
	}

	private void StartFade(float from, float to, float wait, float time)
	{
		KeepColors();
		fRateFrom = from;
		fRateTo = to;
		fTimeWait = wait;
		fTimeFade = time;
		fTimeTaken = 0f;
		bFading = true;
		// A fade that starts at once shows its first rate now, not a frame late.
		if (wait <= 0f)
		{
			SetRate(from);
		}
	}

	/// <summary>
	/// Remembers the materials and their colours once, before anything changes them.
	/// </summary>
	private void KeepColors()
	{
		if (listMaterial.Count > 0)
		{
			return;
		}
		for (int i = 0; i < materials.Count; i++)
		{
			if (materials[i] == null)
			{
				continue;
			}
			Renderer[] renderers = materials[i].GetComponentsInChildren<Renderer>();
			for (int j = 0; j < renderers.Length; j++)
			{
				Material[] mats = renderers[j].materials;
				if (mats.Length == 0)
				{
					mats = new Material[] { renderers[j].material };
				}
				for (int m = 0; m < mats.Length; m++)
				{
					if (mats[m] != null && !listMaterial.Contains(mats[m]))
					{
						listMaterial.Add(mats[m]);
						listColor.Add(mats[m].color);
					}
				}
			}
		}
	}

	private void SetRate(float rate)
	{
		for (int i = 0; i < listMaterial.Count; i++)
		{
			Color c = listColor[i];
			c.a = listColor[i].a * rate;
			listMaterial[i].color = c;
		}
		if (UseHiddingRate != null)
		{
			UseHiddingRate(rate);
		}
	}
}

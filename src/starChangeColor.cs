// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The star of a gesture icon, coloured by its gesture panel (white, red or green).
/// </summary>
public class starChangeColor : MonoBehaviour
{
	/// <summary>
	/// Gives the star that colour.
	/// </summary>
	public void setColor(Color color)
	{
		throw new System.NotImplementedException("skeleton");
	}
}

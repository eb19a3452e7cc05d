using UnityEngine;

/// <summary>
/// The star of a gesture icon, coloured by its gesture panel (white, red or green): every sprite of
/// the icon's object and children takes the colour.
/// </summary>
public class starChangeColor : MonoBehaviour
{
	/// <summary>
	/// Gives the star that colour.
	/// </summary>
	public void setColor(Color color)
	{
		UISprite[] sprites = GetComponentsInChildren<UISprite>(true);
		for (int i = 0; i < sprites.Length; i++)
		{
			sprites[i].color = color;
		}
	}
}

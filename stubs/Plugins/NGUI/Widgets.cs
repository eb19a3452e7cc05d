// Stand-in for NGUI (the widgets: UIRect, UIWidget, UIBasicSprite, UISprite, UILabel, UITexture, UIPanel,
// UIAtlas, UIFont). They keep their state (text, sprite name, colours, depth); nothing is drawn.
using UnityEngine;

/// <summary>Something on the UI with an alpha: a widget or a panel.</summary>
public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public delegate void OnDimensionsChanged();
	public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols);
	public delegate bool HitCheck(Vector3 worldPos);

	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;

	Material mMaterial;

	public override float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public virtual Material material
	{
		get { return mMaterial; }
		set { mMaterial = value; }
	}

	/// <summary>The texture the widget draws with: its material's.</summary>
	public virtual Texture mainTexture
	{
		get { Material mat = material; return mat != null ? mat.mainTexture : null; }
		set { Material mat = material; if (mat != null) mat.mainTexture = value; }
	}

	/// <summary>Snaps the widget to whole pixels of its parent.</summary>
	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
	}
}

public class UIBasicSprite : UIWidget
{
	float mFillAmount = 1f;

	/// <summary>How much of the sprite shows, 0 to 1.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;

	public override Material material
	{
		get { return atlas != null ? atlas.spriteMaterial : null; }
	}
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	public string text = "";
	public UIFont bitmapFont;
	public Effect effectStyle = Effect.None;
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public int fontSize = 16;
	public int spacingX;
	public int spacingY;

	public override Material material
	{
		get { return bitmapFont != null ? bitmapFont.material : null; }
	}
}

public class UITexture : UIWidget
{
	Texture mTexture;

	public override Texture mainTexture
	{
		get { return mTexture != null ? mTexture : base.mainTexture; }
		set { mTexture = value; }
	}
}

public class UIPanel : UIRect
{
	public int depth;

	float mAlpha = 1f;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}
}

/// <summary>A sprite sheet: its material (and that material's texture).</summary>
public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;

	public Texture texture
	{
		get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; }
	}
}

/// <summary>A bitmap font: its material (and that material's texture).</summary>
public class UIFont : MonoBehaviour
{
	public Material material;

	public Texture2D texture
	{
		get { return material != null ? material.mainTexture as Texture2D : null; }
	}
}

// Stand-in for the NGUI UI library: a widget showing one sprite of an atlas. It keeps the atlas and
// sprite name the game sets; its material is the atlas material unless one was set on the sprite.
using UnityEngine;

public class UISprite : UIWidget
{
	protected UIAtlas mAtlas;
	protected string mSpriteName;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set { mAtlas = value; }
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}

	public override Material material
	{
		get
		{
			if (mMat != null) return mMat;
			return (mAtlas != null) ? mAtlas.spriteMaterial : null;
		}
		set { mMat = value; }
	}
}

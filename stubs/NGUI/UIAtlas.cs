// Stand-in for the NGUI UI library: a sprite atlas, i.e. a material (whose texture holds the images)
// and the list of named sprites cut from it.
// Placeholder art: the game's atlases are art that is not shipped, so each loads as a blank atlas (no material,
// no sprites; see the engine's Resources). A blank atlas answers every sprite name with a blank sprite of one
// nominal size, PLACEHOLDER_SIZE square, so the code that sizes widgets and button colliders from a sprite
// (MgrGVAtlas.Width/Height) gets a size a finger can hit; nothing is drawn. Its texture is blank too: a
// PLACEHOLDER_SIZE square of clear pixels, for code that reads the pixels under a sprite.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	/// <summary>One named image of the atlas; outer is its rectangle on the texture, in pixels.</summary>
	[System.Serializable]
	public class Sprite
	{
		public string name = string.Empty;
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
	}

	/// <summary>Width and height of every sprite of a blank (placeholder) atlas, in pixels.</summary>
	public const float PLACEHOLDER_SIZE = 64f;

	public Material spriteMaterial;
	public List<Sprite> spriteList = new List<Sprite>();

	Texture2D mBlankTexture;

	/// <summary>The atlas texture: the main texture of its material; a blank atlas's blank texture; else null.</summary>
	public Texture texture
	{
		get
		{
			if (spriteMaterial != null) return spriteMaterial.mainTexture;
			if (spriteList.Count > 0) return null;
			if (mBlankTexture == null) mBlankTexture = new Texture2D((int)PLACEHOLDER_SIZE, (int)PLACEHOLDER_SIZE);
			return mBlankTexture;
		}
	}

	/// <summary>The sprite of that name, or null when the atlas holds none.</summary>
	public Sprite GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		if (spriteMaterial == null && spriteList.Count == 0)
		{
			Sprite blank = new Sprite();
			blank.name = name;
			blank.outer = new Rect(0f, 0f, PLACEHOLDER_SIZE, PLACEHOLDER_SIZE);
			return blank;
		}

		foreach (Sprite sp in spriteList)
		{
			if (sp.name == name) return sp;
		}
		return null;
	}
}

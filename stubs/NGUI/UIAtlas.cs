// Stand-in for the NGUI UI library: a sprite atlas, i.e. a material (whose texture holds the images)
// and the list of named sprites cut from it.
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

	public Material spriteMaterial;
	public List<Sprite> spriteList = new List<Sprite>();

	/// <summary>The atlas texture: the main texture of its material, or null without one.</summary>
	public Texture texture
	{
		get { return (spriteMaterial != null) ? spriteMaterial.mainTexture : null; }
	}

	/// <summary>The sprite of that name, or null when the atlas holds none.</summary>
	public Sprite GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;

		foreach (Sprite sp in spriteList)
		{
			if (sp.name == name) return sp;
		}
		return null;
	}
}

// Stand-in for the NGUI UI library: a sprite drawn as a nine-slice frame, or tiled when Tiled is set.
using UnityEngine;

public class UISlicedSprite : UISprite
{
	bool mTiled;

	/// <summary>True when the centre is repeated rather than stretched.</summary>
	public bool Tiled
	{
		get { return mTiled; }
		set { mTiled = value; }
	}
}

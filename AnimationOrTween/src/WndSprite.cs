/*
 * Shows a sprite that can be swapped at runtime: ChangeSprite sets the atlas and sprite name on
 * the first UISprite found in its children, and CreateFunc leaves construction to
 * MgrWnd.CreateSpr.
 */
using UnityEngine;

public class WndSprite : WndBase
{

	public WndSprite()
	{
	}

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
	{
		base.Update();
    }

	public override void ChangeSprite(UIAtlas _atlas, string _sp_name)
	{
		UISprite sp = gameObject.GetComponentInChildren<UISprite>();
		if (sp != null)
		{
			sp.atlas = _atlas;
			sp.spriteName = _sp_name;
		}
	}

	public static new WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateSpr(_info);
	}
}

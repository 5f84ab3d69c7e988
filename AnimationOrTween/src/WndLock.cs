/*
 * A locking overlay: it is created grey at half alpha and ignores press, hover, release and
 * command messages, so none of them reach the WndBase handlers.
 */
using UnityEngine;

public class WndLock : WndBase
{
	public void Start()
	{}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}

	
	public override void OnCreate()
	{
		SetColor(new Color(0.5f, 0.5f, 0.5f, 0.5f), true);
		
		base.OnCreate();
	}
	
	
	public override void OnPressMessage()
	{
	}
	
	
	public override void OnOverMessage()
	{
	}
	
	
	public override void OnReleaseMessage()
	{
	}
	
	
	public override void OnCommandMessage()
	{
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
}

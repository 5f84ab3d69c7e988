/*
 * A check box window: a left-click command flips the checked flag and shows the matching ON or OFF
 * sprite on the child UISprite found at creation.
 */
using UnityEngine;

public class WndChk : WndBase
{
	public UISprite SP;
	
	private bool m_bChecked;
	
	
	public bool IS_CHECK
	{
		get { return m_bChecked; }
	}

	private void Start()
	{}
	

	private void Update()
	{
		base.Update();
	}


	public override void OnCreate()
	{
		SP = GetComponentInChildren<UISprite>();

		base.OnCreate();
	}
	

	public override void OnPressMessage()
	{
		
		
		base.OnPressMessage();
	}
	
	
	public override void OnOverMessage()
	{
		
		base.OnOverMessage();
	}
	
	
	public override void OnReleaseMessage()
	{
		
		base.OnReleaseMessage();
	}
	
	
	public override void OnCommandMessage()
	{
		// Non-left clicks skip both the toggle and the base command.
		if( !IsClickLeft() ) return;	
		
		Switch();
		
		base.OnCommandMessage();
	}


	public virtual void EnableOffset(bool bEnable)
	{
		UIButtonOffset offBt = GetComponent<UIButtonOffset>();
		if (offBt != null)
		{
			offBt.enabled = bEnable;
		}
	}


	public void Check(bool bCheck)
	{
		// Only a change of state updates the sprite, so checking an already checked box does
		// nothing.
		if(m_bChecked != bCheck)
		{
			m_bChecked = bCheck;
			ChangeSprite();
		}
	}
	
	
	public bool Switch()
	{
		m_bChecked = !m_bChecked;
		ChangeSprite();
		
		return m_bChecked;
	}
	
	
	public static WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateChk(_info);
	}
	
	
	private void ChangeSprite()
	{
		string strSprite;
		
		if(m_bChecked)	strSprite = "WND_CHECK_01_ON";
		else			strSprite = "WND_CHECK_01_OFF";
		
		// With no UISprite, only the flag changes.
		if(SP != null)
		{
			SP.spriteName = strSprite;
		}
	}
}

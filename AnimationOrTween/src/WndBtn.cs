/*
 * Makes a window act as a button: pointer messages swap its sprite between the primary (ATLAS,
 * SPRITE) and secondary (ATLAS2, SPRITE2) images, pulse its scale, then pass on to WndBase. The
 * secondary look is applied only when both ATLAS2 and SPRITE2 are set. Press and command need a
 * left click and an active control, while hover needs only the active control. With continuous
 * press on, Update sends a PRESS command every frame while the button is captured.
 */
using UnityEngine;

public class WndBtn : WndBase
{
	protected bool m_bContinuasPress;

	public void Start()
	{}

	// Update is called once per frame
	public void Update()
	{
        base.Update();

        // Runs once per frame, so a held button repeats PRESS at the frame rate.
        if(isCaptured && m_bContinuasPress)
        {
            OnCommand(m_nID, (int)E_COMMAND_TYPE.PRESS, m_objParam);
        }
	}


	public override void OnPressMessage()
	{
		if( !IsClickLeft() ) { return; }

		if( !m_bCtrlActive ) { return; }

		if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
		{
			ChangeSprite(m_infoInit.ATLAS2, m_infoInit.SPRITE2);

			// Skipping while a scale tween runs keeps repeated press or hover from restarting the
			// 1.1x, 0.2 second pulse.
			if(!IsActiveTweenScale())
				SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(1.1f, 1.1f), 0.2f);
		}

		base.OnPressMessage();
	}
	
	
	public override void OnOverMessage()
	{
		if( !m_bCtrlActive ) { return; }
		
		if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
		{
			ChangeSprite(m_infoInit.ATLAS2, m_infoInit.SPRITE2);
			
			if(!IsActiveTweenScale())
				SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(1.1f, 1.1f), 0.2f);
		}

		base.OnOverMessage();
	}
	
	
	public override void OnOverOutMessage()
	{
		if( !m_bCtrlActive ) { return; }
		
		if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
		{
			ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
		}

		base.OnOverOutMessage();
	}
	
	
	public override void OnReleaseMessage()
	{
		if( !m_bCtrlActive ) { return; }
		
		if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
		{
			ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
		}

		base.OnReleaseMessage();
	}


	public override void OnCommandMessage()
	{
		if( !IsClickLeft() ) { return; }
		
		if( !m_bCtrlActive ) { return; }

		base.OnCommandMessage();
	}


	public void SetContinuasPress(bool bEnable)
	{
		m_bContinuasPress = bEnable;
	}


	public override void SetEnable(bool bEnable, bool bChangeColor = true)
	{
		base.SetEnable(bEnable, bChangeColor);

		// Every UIButtonMessage on this object is switched on or off along with the window.
		UIButtonMessage[] arMessage = GetComponents<UIButtonMessage>();

		foreach(UIButtonMessage bm in arMessage)
		{
			bm.enabled = bEnable;
		}

		if (bChangeColor)
		{
			ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
		}
	}


	public void SetSelected(bool bSelected)
	{
		//selected. Disable current, Enable new one
		if( bSelected )
		{
			if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
			{
				// Passing false keeps SetEnable from resetting to the primary sprite just before
				// the secondary one is shown.
				SetEnable(false, false);
				ChangeSprite(m_infoInit.ATLAS2, m_infoInit.SPRITE2);
			}
		}
		
		else
		{
			if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
			{
				SetEnable(true, false);
				ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
			}
		}
	}


	public virtual void ChangeSprite(UIAtlas _atlas, string _sp_name)
	{
		// A UISlicedSprite child is preferred, and a plain UISprite is used only when none is
		// found.
		UISlicedSprite sp = gameObject.GetComponentInChildren<UISlicedSprite>();

		if (sp != null)
		{
			sp.atlas = _atlas;
			sp.spriteName = _sp_name;
		}
		else
		{
			UISprite sp2 = gameObject.GetComponentInChildren<UISprite>();

			if (sp2 != null)
			{
				sp2.atlas = _atlas;
				sp2.spriteName = _sp_name;
			}
		}
	}


	public virtual void EnableOffset(bool bEnable)
	{
		UIButtonOffset offBt = GetComponent<UIButtonOffset>();
		if (offBt != null)
		{
			offBt.enabled = bEnable;
		}
	}
	
	
	public static WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateBtn(_info);
	}
	
	
	void OnApplicationFocus(bool _focus)
	{
		// On losing focus the primary sprite is restored, under the same left-click and active
		// checks as a press.
		if(!_focus)
		{
			if( !IsClickLeft() ) { return; }
			
			if( !m_bCtrlActive ) { return; }
			
			if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
			{
				ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
			}
		}
	}
}

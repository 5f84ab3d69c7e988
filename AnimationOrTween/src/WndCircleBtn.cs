/*
 * A round button that uses a SphereCollider for hits and collider state and a plain UISprite for
 * images. Its own OnCreate picks an ID and runs the open animation without calling the WndBtn or
 * WndBase creation. Pressing keeps the primary sprite, while hover still shows the secondary one.
 */
using UnityEngine;

public class WndCircleBtn : WndBtn
{
	public void Start()
	{}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}


	public override void OnPressMessage()
	{
		if( !IsClickLeft() ) { return; }

		// The base shows the secondary sprite and starts the scale pulse, and the next step puts
		// the primary sprite back, so only the pulse stays visible.
		base.OnPressMessage();

		if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
		{
			ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
		}
	}
	
	
	public override void OnOverMessage()
	{
		// Unlike WndBtn, hover swaps sprites without checking whether the control is active.
		if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
		{
			ChangeSprite(m_infoInit.ATLAS2, m_infoInit.SPRITE2);
		}

		base.OnOverMessage();
	}
	
	
	public override void OnOverOutMessage()
	{
		if(m_infoInit.ATLAS2 != null && m_infoInit.SPRITE2 != null)
		{
			ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
		}
		
		base.OnOverOutMessage();
	}
	
	
	public override void OnReleaseMessage()
	{
		base.OnReleaseMessage();
	}
	
	
	public override void OnCommandMessage()
	{
		base.OnCommandMessage();
	}

	
	public override void SetColInfo(Vector3 vCenter, Vector3 vSize)
	{
		SphereCollider sc = GetComponent<SphereCollider>();

		if (sc != null)
		{
			// The radius is half the width, and the centre moves forward by that radius: a width
			// of 64 gives radius 32 and z + 32.
			sc.center = new Vector3(vCenter.x, vCenter.y, vCenter.z + vSize.x / 2.0f);
			sc.radius = vSize.x / 2.0f;
		}
	}


	public override void SetColOpaque(bool bRecursive = false)
	{
		if (bRecursive)
		{
			// Children are handled before the early return, so recursion happens even when this
			// window is already opaque.
			foreach (WndBase wnd in m_arChild)
			{wnd.SetColOpaque(bRecursive);}
		}

		// Returns when the collider is already opaque, as the base does.
		if (m_eColState == E_COLLIDER_STATE.OPAQUE) return;
		
		SphereCollider col = GetComponent<SphereCollider>();
		if (col != null)
		{
			col.enabled = true;
			// State changes only when a SphereCollider exists, so without one the window keeps its
			// previous state.
			m_eColState = E_COLLIDER_STATE.OPAQUE;
		}
	}
	
	
	public override void SetColTransparent(bool bRecursive = false)
	{
		if (bRecursive)
		{
			foreach (WndBase wnd in m_arChild)
			{wnd.SetColTransparent(bRecursive);}
		}

		if(m_eColState == E_COLLIDER_STATE.TRANSPARENT) return;
		
		SphereCollider col = GetComponent<SphereCollider>();
		if (col != null)
		{
			// As in the base, transparent disables the sphere collider and opaque enables it again.
			col.enabled = false;
			m_eColState = E_COLLIDER_STATE.TRANSPARENT;
		}
	}


	public override void OnCreate()
	{
		// An ID of 0 in the init info asks MgrWnd for a fresh one.
		m_nID = (m_infoInit.ID == 0) ? MgrWnd.GetNewWindowID() : m_infoInit.ID;

		m_bCallOnCreate = true;

		switch(m_infoInit.ANIME_TYPE)
		{
			case InfoWnd.E_OPEN_ANIME.STATIC: // do nothing
				break;

			case InfoWnd.E_OPEN_ANIME.DELAY:
				break;

			case InfoWnd.E_OPEN_ANIME.EXPAND:
				HideChildren();
                // Starts from scale 0 with children hidden, in the EXPAND anime state.
                m_eAnimeState = E_ANIME_STATE.EXPAND;
				SetScale(0.0f);
				break;
				
			case InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA:
            {
                if(!MgrGVSE.IsPlay(E_SE.WINDOW_SLIDE)) { MgrGVSE.Play(E_SE.WINDOW_SLIDE); }

				// The window starts 960 to the right and tweens back by -960 over 0.5 seconds
				// while alpha rises from 0 to 1. The slide sound plays only if it is not already
				// playing.
				int nSlideWidth = 960;

				MoveTo(new Vector2(nSlideWidth, 0.0f));
				SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-nSlideWidth, 0), 0.5f);

				SetAlpha(0.0f);
				SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 1.0f, 0.5f);
			}
				break;

			case InfoWnd.E_OPEN_ANIME.SLIDE_L_ALPHA:
            {
                if(!MgrGVSE.IsPlay(E_SE.WINDOW_SLIDE)) { MgrGVSE.Play(E_SE.WINDOW_SLIDE); }

                int nSlideWidth = 960;
				
				MoveTo(new Vector2(-nSlideWidth, 0.0f));
				SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(nSlideWidth, 0), 0.5f);
				
				SetAlpha(0.0f);
				SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 1.0f, 0.5f);
			}
				break;
			
			default:
				Debug.LogError("add case");
				break;
		}

		ChangeSprite(m_infoInit.ATLAS, m_infoInit.SPRITE);
	}
	
	
	public virtual void ChangeSprite(UIAtlas _atlas, string _sp_name)
	{
		UISprite sp = gameObject.GetComponentInChildren<UISprite>();
		
		if (sp != null)
		{
			sp.atlas = _atlas;
			sp.spriteName = _sp_name;
		}
	}
	
		
	public static WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateCircleBtn(_info);
	}
}

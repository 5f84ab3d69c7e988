/*
 * Shows a ship's still image in a frame that fades in, built once after a short delay. Update
 * subtracts frame delta time from m_fDelay (0.05 s), and when it drops below zero MakeIcon
 * resolves the still ID from the S_INFO_UID param and creates the framed sprite, starting at alpha
 * 0 with a sine alpha tween.
 */
using UnityEngine;

public class GVChildShipIconMove : ChildBase 
{
	private const int ICON_SIZE = 64;
	private int m_nStillID;
	private bool m_bBuild;
	private int ID_CHILD_SPR = MgrWnd.GetNewWindowID();
	private float m_fDelay = 0.05f;

	public GVChildShipIconMove()
	{
	}		
	private void Start()
	{
		base.Start();	 
	}
	private void Update()
	{
		if(!this.m_bBuild)
		{
			m_fDelay -= MgrSystem.DeltaTime();
			if(m_fDelay < 0.0f)
			{
				MakeIcon();
			}
		}
		base.Update();
	}
	public override void OnCreate()
	{
		m_nStillID = this.GetStillID();
		base.OnCreate();
	}

	protected void MakeIcon()
	{
		int still = this.GetStillID();
		if(still != 0)
		{
			m_nStillID = still;

			IWShipSprC a_icon = new IWShipSprC(ID_CHILD_SPR, this.m_nStillID, 0, 0, ICON_SIZE, ICON_SIZE, this);	//画像の作成
			a_icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0);	//画像枠付きにする

			WndBase a_frame = GVWndFStill.CreateFunc (a_icon);
			a_frame.SetAlpha (0.0f);
			a_frame.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.3f);
		}
		// Set even when the still ID is 0, so no icon is made and Update stops retrying after the
		// first attempt.
		m_bBuild = true;        //作成済み　これ以上ループさせない
	}
	protected int GetStillID()
	{
		S_INFO_UID duid = this.GetParam<S_INFO_UID>();
		if(duid != null)
		{
			S_INFO_SHIP s_info = MgrGVPlayer.SHIP_LIST.GetShipByUID(duid);
			if (s_info == null)
			{
				// Falls back to the full ship lookup when the UID is not in the player's current
				// list.
				s_info = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(duid);
			}
			return s_info.STILL_ID;
		}
		return 0;
	}
}

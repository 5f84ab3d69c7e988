/*
 * Shows one owned officer's face, fading it in shortly after creation. OnCreate records the card's
 * ID from the UID parameter so CARD_ID is readable at once. Update counts m_fDelay down by the
 * frame delta and, once it drops below zero, calls MakeFace to build the 64 by 64 face and fade it
 * in.
 */
using UnityEngine;

public class GVChildOrganizeMove : ChildBase
{
	//============================================================
	// ■変数：メンバ
	//============================================================
	float	m_fDelay	= 0.05f;
	
	private int ID_CHILD_SPR = MgrWnd.GetNewWindowID();

	int		m_nCardID;
	public	int	CARD_ID { get { return m_nCardID; } }

	/// <summary>
	/// MakeFace sets this whether or not a UID was given, so the face is attempted only once.
	/// </summary>
	private bool m_bBuild=false;
	
	//============================================================
	// ■関数：パブリック
	//============================================================
	#region MonoBehaiviour
	//------------------------------------------------------------
	// 初期化.
	//------------------------------------------------------------
	private void Start ( ){
		base.Start();
	}
	
	//------------------------------------------------------------
	// 毎フレーム毎の更新処理.
	//------------------------------------------------------------
	private void Update ( ){
		if(!m_bBuild){
			// With a steady 0.02 s per frame, the delay goes 0.05 → 0.03 → 0.01 → -0.01, so the
			// face is built on the third frame.
			m_fDelay -= MgrSystem.DeltaTime ( );
			if ( m_fDelay < 0f && !m_bBuild ){
				MakeFace ( );
			}
		}
		base.Update();
	}
	#endregion
	#region IWndBase Method
	
	//------------------------------------------------------------
	// 生成時の処理.
	//------------------------------------------------------------
	public override void OnCreate (){
		S_INFO_UID rUID = GetParam<S_INFO_UID>();
		if( rUID != null )
		{
			// ID から表示をすべて選択するのではなく、UID から必要情報を抜き出す
			S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.Find (rUID.ID );
			m_nCardID = rCard.ID;
		}
		base.OnCreate();
	}
#endregion

	#region 生成
	protected	void	MakeFace()
	{
		S_INFO_UID rUID = GetParam<S_INFO_UID>();
		if( rUID != null )
		{
			// ID から表示をすべて選択するのではなく、UID から必要情報を抜き出す
			S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.Find (rUID.ID );
			m_nCardID = rCard.ID;
			
			int posX = 0;
			int posY = 0;

			int width = 64;
			int height = 64;
			
			
			IWOfficerFaceSpr sprInfo = new IWOfficerFaceSpr(
				ID_CHILD_SPR,
				rCard.GetImageID(),
				posX,
				posY,
				width,
				height,
				this
			);
			
			WndBase createSpr = MgrWnd.CreateSpr(sprInfo );
			// Alpha is set to 0 first so the face starts invisible and the tween fades it in
			// rather than flashing at full opacity.
			createSpr.SetAlpha (0f);
			createSpr.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1f, 0.3f);
		}
		m_bBuild = true;
	}
#endregion
}

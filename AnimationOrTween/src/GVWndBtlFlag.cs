/*
 * Keeps one name-flag sprite per battle ship and moves each flag to follow its ship on screen.
 * RegisterShip replaces all flags with one per ally and enemy ship, storing the ship, its manage
 * ID and a new window ID in m_arFlag. Each Update first drops the flags of ships no longer alive.
 * It then shows the flags of visible ships at their projected position and hides the rest.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 艦隊戦で艦名フラグを表示するウィンドウ
/// </summary>
public class GVWndBtlFlag : WndBase {
	private int	m_nIconH = 0;
	private List<S_BTL_FLAG_INFO>	m_arFlag;
	//------------------------------------------------------
	public GVWndBtlFlag()
	{
	}
	//------------------------------------------------------
	public	void	Start()
	{
		base.Start();
	}
	//------------------------------------------------------
	public	void	Update()
	{
		base.Update();

		// Walks backwards so RemoveAt does not shift entries still to be checked.
		for( int i=m_arFlag.Count-1; 0 <= i; i-- ){
			S_BTL_FLAG_INFO	rInfo = m_arFlag[i];
			if( !rInfo.rShip.IsAlive() ){
            	MgrWnd.FindDestroy( rInfo.ICON_ID );
				m_arFlag.RemoveAt( i );
			}
		}
		
		foreach( var rInfo in m_arFlag )
		{
			WndBase wdn = MgrWnd.Find( rInfo.ICON_ID );
			// Skips entries whose icon window can no longer be found.
			if( wdn == null )	continue;
			
			if( rInfo.rShip.IsVisible() ){
				wdn.Show();
				wdn.SetPos( GetIconPos( rInfo.MANAGE_ID ) );
			}
			else {
				wdn.Hide();
			}
		}
	}
	//------------------------------------------------------
	public	override	void	OnCreate()
	{
		// m_arFlag must exist before Update or RegisterShip use it.
		m_arFlag = new List<S_BTL_FLAG_INFO>();
		// The width reported for icon 246 is used as the upward lift in GetIconPos.
		m_nIconH = MgrGVAtlas.WidthIcon(246);
		
		base.OnCreate();
	}
	//------------------------------------------------------
	public	void	RegisterShip( S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy )
	{
		// 破棄
		foreach( var rInfo in m_arFlag )
		{
            MgrWnd.FindDestroy( rInfo.ICON_ID );
		}
		m_arFlag.Clear();

		// 味方
		foreach( S_BTL_SHIP rShip in arAlly ){
			int nOrder = rShip.ORDER;
			// Ally ORDER 1 uses sprite 246 and ORDER 2 uses 247, while enemies start at 251.
			int nLB = 246+nOrder-1;

			S_BTL_FLAG_INFO	rInfo = new S_BTL_FLAG_INFO();
			rInfo.rShip 	= rShip;
			rInfo.MANAGE_ID = rShip.MANAGE_ID;
			rInfo.ICON_ID = MgrWnd.GetNewWindowID();
			m_arFlag.Add( rInfo );
			
			IWIconSprC	infoIcon = new IWIconSprC( rInfo.ICON_ID, nLB, 0, 0, this );
			MgrWnd.CreateSpr( infoIcon );
		}

		// 敵
		foreach( S_BTL_SHIP rShip in arEnemy ){
			int nOrder = rShip.ORDER;
			int nLB = 251+nOrder-1;

			S_BTL_FLAG_INFO	rInfo = new S_BTL_FLAG_INFO();
			rInfo.rShip 	= rShip;
			rInfo.MANAGE_ID = rShip.MANAGE_ID;
			rInfo.ICON_ID = MgrWnd.GetNewWindowID();
			m_arFlag.Add( rInfo );
			
			IWIconSprC	infoIcon = new IWIconSprC( rInfo.ICON_ID, nLB, 0, 0, this );
			MgrWnd.CreateSpr( infoIcon );
		}
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 960; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 600; }
	/// <returns>座標</returns>
	/// <param name="nManageID">Manage I.</param>
	protected	Vector2	GetIconPos( int nManageID )
	{
		CameraBase		wdnCam	= MgrGVCamera.Inst.GetCurrentCamera();
		ShipBattle		rShip	= MgrGVShip.Find( nManageID ) as ShipBattle;
		// A ship that cannot be found yields (0, 0).
		if( rShip == null ) return Vector2.zero;
		
		Vector3		vPos	= rShip.GetEffPos( ShipBase.E_EFF_POS.STATUS ).position;
		Vector3		vScrPos	= wdnCam.GetComponent<Camera>().WorldToScreenPoint( vPos );
		// Projects the ship's status point to the screen and rescales it to a 960×600 layout with
		// y flipped. On a 1920×1200 screen, point (960, 300) becomes (480, 450) and is then raised
		// by the icon height.
		int			nScrX	= (int)(vScrPos.x*960.0f /Screen.width);
		int			nScrY	= 600 - (int)(vScrPos.y*600.0f/Screen.height);
		
		int			x		= nScrX;
		int			y		= nScrY - m_nIconH;

		return new Vector2( x, y );
	}
}
//==============================================================
// GVWndBtlFlag用
public	class	S_BTL_FLAG_INFO
{
	/// <summary>
	/// Links a flag entry to its ship, the icon window drawing it and the manage ID used to find
	/// the ship object.
	/// </summary>
	public	S_BTL_SHIP		rShip;
	public	int		ICON_ID;
	public	int		MANAGE_ID;
}

/*
 * Shows a bottom-edge fleet summary with a title label, an info label, and two small bars for
 * total durability and total crew. The ship list comes from the window's PARAM. UpdateMyFleetInfo
 * and UpdateRaidBossInfo each build their own title and info text, then pass it with the list to
 * MakeInfo, which destroys and recreates all four widgets under fixed IDs. OnCreate builds no
 * labels, so the panel stays empty until one of the update methods is called. TweenVisible slides
 * the window by its height, and m_bTweenHide records which side it is on.
 */
using UnityEngine;

/// <summary>
/// レイドボス戦：情報ウィンドウ（画面下端。左に自艦隊、右にボスの情報）
/// </summary>
public class GVWndBtlRaidBossInfo : WndBase
{
	const	int		X_MARGIN	= 16;
	const	int		W_BAR		= 240;
	const	int		H_BAR		= 8;

	private	int		ID_LBL_TITLE	= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_INFO		= MgrWnd.GetNewWindowID();
	private	int		ID_BAR_SHIP		= MgrWnd.GetNewWindowID();
	private	int		ID_BAR_CREW		= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Starts false, so the window counts as shown: TweenVisible(true) does nothing until a hide
	/// has moved it away.
	/// </summary>
	protected	bool	m_bTweenHide;
	//------------------------------------------------------
	public GVWndBtlRaidBossInfo()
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
	}
	//------------------------------------------------------
	public	override	void	OnCreate()
	{
		SetColor( DefsCol.RBN_BTL, true );

		base.OnCreate();
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 300; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 96; }
	//------------------------------------------------------
	//	表示・非表示設定（下端から高さの分だけ出し入れする）
	public	void	TweenVisible( bool bShow )
	{
		// The flag guard makes repeated calls with the same value do nothing, so offsets never
		// pile up; hide moves (0, 96) and show moves (0, -96), which cancel out.
		if( bShow && m_bTweenHide ){
			SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -CalcHeight() ), 0.5f );
			m_bTweenHide = false;
		}
		else
		if( !bShow && !m_bTweenHide ){
			SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, CalcHeight() ), 0.5f );
			m_bTweenHide = true;
		}
	}
	//------------------------------------------------------
	//	自艦隊：残存艦数と総耐久・総船員
	public	void	UpdateMyFleetInfo()
	{
		S_LIST_BTL_SHIP	arShip = GetParam<S_LIST_BTL_SHIP>();
		if( arShip == null )	return;

		int		nBP = 0;
		foreach( S_BTL_SHIP rShip in arShip ){
			// Only living ships add to BP; for example, ships with BP 100 and 200 alive and one
			// with BP 300 sunk give BP 300.
			if( rShip.IsAlive() )	nBP += rShip.BP;
		}
		string	strInfo	= arShip.GetAliveCount() + "/" + arShip.Count + "  BP " + nBP;
		MakeInfo( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_MY_FLEET ), strInfo, arShip );
	}
	//------------------------------------------------------
	//	ボス：名前とレベル、耐久・船員
	public	void	UpdateRaidBossInfo()
	{
		S_LIST_BTL_SHIP	arShip = GetParam<S_LIST_BTL_SHIP>();
		if( arShip == null )	return;

		string	strName	= string.Empty;
		// The title is the NPC deck's fleet name looked up by the event's fixed ID; failing that,
		// it is the first ship's name; with no deck and an empty list it stays empty.
		S_FIX_NPC_DECK	rDeck = MgrGVFix.GetArrayNPCDeck().FindByID( MgrGVPlayer.EVENT_RAIDBOSS.FIX_ID );
		if( rDeck != null ){
			strName = rDeck.FLEET_NAME;
		}
		else if( arShip.Count > 0 ){
			strName = arShip[0].NAME;
		}
		string	strInfo	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LEVEL ) + MgrGVPlayer.EVENT_RAIDBOSS.BOSS_LV;
		MakeInfo( strName, strInfo, arShip );
	}
	//------------------------------------------------------
	protected	void	MakeInfo( string strTitle, string strInfo, S_LIST_BTL_SHIP arShip )
	{
		int		nShip = 0, nShipMax = 0, nCrew = 0, nCrewMax = 0;
		foreach( S_BTL_SHIP rShip in arShip ){
			// Negative durability and crew are clamped to 0 so an overkilled ship cannot lower the
			// totals, while the maxima count every ship whether alive or sunk.
			nShip		+= Mathf.Max( rShip.DURABILITY, 0 );
			nShipMax	+= rShip.GetMaxDurability();
			nCrew		+= Mathf.Max( (int)rShip.CREW, 0 );
			nCrewMax	+= rShip.GetMaxCrew();
		}

		// Destroying each ID before recreating it keeps exactly one of each widget across repeated
		// updates.
		MgrWnd.FindDestroy( ID_LBL_TITLE );
		MgrWnd.FindDestroy( ID_LBL_INFO );
		MgrWnd.FindDestroy( ID_BAR_SHIP );
		MgrWnd.FindDestroy( ID_BAR_CREW );

		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_TITLE, strTitle, DefsCol.SYS, X_MARGIN, 8, MgrSystem.FS_W16, this ) );
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_INFO, strInfo, DefsCol.SYS, X_MARGIN, 32, MgrSystem.FS_W14, this ) );
		// The maximum is raised to at least 1, so an empty list shows a 0 of 1 bar rather than a
		// bar with zero maximum.
		GVWndBarSmall.CreateFunc( new InfoWndBar( ID_BAR_SHIP, X_MARGIN, 60, W_BAR, H_BAR, 0, nShip, Mathf.Max( nShipMax, 1 ), this ), DefsCol.SHIP_HP );
		GVWndBarSmall.CreateFunc( new InfoWndBar( ID_BAR_CREW, X_MARGIN, 74, W_BAR, H_BAR, 0, nCrew, Mathf.Max( nCrewMax, 1 ), this ), DefsCol.SHIP_SAILOR );
	}
}

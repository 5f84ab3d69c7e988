/*
 * Runs the fleet battle status strip at the top edge. It holds ally and enemy durability and crew
 * bars, a turn counter, and labels for the two ships in the current duel. OnCreate builds fixed
 * labels and four bars at 0 of 1. UpdateSituation fills the two-slot arrays (0 ally, 1 enemy)
 * through Sum and pushes them to the bars. GetResult reads those same arrays, so it reflects only
 * the last update, and before any update every count is 0, which gives DRAW. The duel methods
 * create and destroy name, attack/defence, and damage widgets on fixed IDs: the ally side is
 * left-aligned at X_ALLY and the enemy side right-aligned at X_ENEMY. RemoveDuel clears all six of
 * them. TweenVisible slides the strip by its height, starting hidden.
 */
using UnityEngine;

/// <summary>
/// 艦隊戦：戦況ウィンドウ（画面上端。両艦隊の総耐久・総船員、ターン、一騎打ち中の艦の情報）
/// </summary>
public class GVWndBtlSituation : WndBase
{
	const	int		X_ALLY		= 20;		// 味方側の左端.
	/// <summary>
	/// Equals 940, the 20-pixel margin of the ally side mirrored on a 960-wide strip.
	/// </summary>
	const	int		X_ENEMY		= 960 - 20;	// 敵側の右端.
	const	int		W_BAR		= 200;
	const	int		H_BAR		= 8;
	const	int		Y_BAR_SHIP	= 14;
	const	int		Y_BAR_CREW	= 36;
	const	int		X_BAR		= 64;		// ラベルからバーまで.
	const	int		Y_NAME		= 56;
	const	int		Y_PARAM		= 78;

	private	int		ID_LBL_TURN			= MgrWnd.GetNewWindowID();
	private	int		ID_BAR_ALLY_SHIP	= MgrWnd.GetNewWindowID();
	private	int		ID_BAR_ALLY_CREW	= MgrWnd.GetNewWindowID();
	private	int		ID_BAR_ENEMY_SHIP	= MgrWnd.GetNewWindowID();
	private	int		ID_BAR_ENEMY_CREW	= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_ALLY_NAME	= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_ENEMY_NAME	= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_ALLY_PARAM	= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_ENEMY_PARAM	= MgrWnd.GetNewWindowID();
	private	int		ID_WND_ALLY_DAMAGE	= MgrWnd.GetNewWindowID();
	private	int		ID_WND_ENEMY_DAMAGE	= MgrWnd.GetNewWindowID();

	// 総量(0:味方 1:敵)
	private	int[]	m_nShip		= new int[2];
	private	int[]	m_nShipMax	= new int[2];
	private	int[]	m_nCrew		= new int[2];
	private	int[]	m_nCrewMax	= new int[2];
	/// <summary>
	/// Counts ships per side for which IsAlive holds; GetResult treats a count of zero as that side
	/// wiped out.
	/// </summary>
	private	int[]	m_nAlive	= new int[2];

	// 上端の外に作られるので隠れた状態から始まる.
	protected	bool	m_bTweenHide = true;
	//------------------------------------------------------
	public GVWndBtlSituation()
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

		int		N = MgrSystem.FS_W14;
		// 味方.
		MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_LIFE ), DefsCol.SYS, X_ALLY, Y_BAR_SHIP - 6, N, this ) );
		MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_CREW ), DefsCol.SYS, X_ALLY, Y_BAR_CREW - 6, N, this ) );
		GVWndBarSmall.CreateFunc( new InfoWndBar( ID_BAR_ALLY_SHIP, X_ALLY + X_BAR, Y_BAR_SHIP, W_BAR, H_BAR, 0, 0, 1, this ), DefsCol.SHIP_HP );
		GVWndBarSmall.CreateFunc( new InfoWndBar( ID_BAR_ALLY_CREW, X_ALLY + X_BAR, Y_BAR_CREW, W_BAR, H_BAR, 0, 0, 1, this ), DefsCol.SHIP_SAILOR );
		// 敵.
		int		xEnemy = X_ENEMY - X_BAR - W_BAR;
		// The enemy layout mirrors the ally's: xEnemy = 940 - 64 - 200 = 676, so the bars span 676
		// to 876 and the labels sit 64 before them at 612, just as the ally labels at 20 lead bars
		// at 84.
		MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_LIFE ), DefsCol.SYS, xEnemy - X_BAR, Y_BAR_SHIP - 6, N, this ) );
		MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_CREW ), DefsCol.SYS, xEnemy - X_BAR, Y_BAR_CREW - 6, N, this ) );
		GVWndBarSmall.CreateFunc( new InfoWndBar( ID_BAR_ENEMY_SHIP, xEnemy, Y_BAR_SHIP, W_BAR, H_BAR, 0, 0, 1, this ), DefsCol.SHIP_HP );
		GVWndBarSmall.CreateFunc( new InfoWndBar( ID_BAR_ENEMY_CREW, xEnemy, Y_BAR_CREW, W_BAR, H_BAR, 0, 0, 1, this ), DefsCol.SHIP_SAILOR );

		base.OnCreate();
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 960; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 104; }
	//------------------------------------------------------
	//	表示・非表示設定（上端から高さの分だけ出し入れする）
	public	void	TweenVisible( bool bShow )
	{
		if( bShow && m_bTweenHide ){
			SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, CalcHeight() ), 0.5f );
			m_bTweenHide = false;
		}
		else
		if( !bShow && !m_bTweenHide ){
			SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, -CalcHeight() ), 0.5f );
			m_bTweenHide = true;
		}
	}
	//------------------------------------------------------
	//	両艦隊の総耐久・総船員を集計してゲージに反映
	public	void	UpdateSituation( S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy )
	{
		// Sum clears a side before adding it up, so a null list resets that side to zeros and its
		// bars to 0 of 1.
		Sum( 0, arAlly );
		Sum( 1, arEnemy );
		SetBar( ID_BAR_ALLY_SHIP,  m_nShip[0], m_nShipMax[0] );
		SetBar( ID_BAR_ALLY_CREW,  m_nCrew[0], m_nCrewMax[0] );
		SetBar( ID_BAR_ENEMY_SHIP, m_nShip[1], m_nShipMax[1] );
		SetBar( ID_BAR_ENEMY_CREW, m_nCrew[1], m_nCrewMax[1] );
	}
	//------------------------------------------------------
	//	ターン表示
	public	void	NotifyTurn( int nTurn )
	{
		MgrWnd.FindDestroy( ID_LBL_TURN );
		// The turn label is destroyed and recreated on each call rather than updated in place.
		MgrWnd.CreateLbl( new InfoWndLblC( ID_LBL_TURN, nTurn.ToString(), DefsCol.SYS, 0, 8, MgrSystem.FS_W22, this ) );
	}
	//------------------------------------------------------
	//	一騎打ちの味方艦
	public	void	ShowAllyInfo( S_BTL_SHIP rShip, S_BTL_SHIP rTarget )
	{
		ShowDuelShip( rShip, ID_LBL_ALLY_NAME, X_ALLY, MgrWnd.E_INNER_PIVOT.LEFT );
	}
	//------------------------------------------------------
	//	一騎打ちの敵艦
	public	void	ShowEnemyInfo( S_BTL_SHIP rShip, S_BTL_SHIP rTarget )
	{
		// Passing a null ship only removes that side's name label.
		ShowDuelShip( rShip, ID_LBL_ENEMY_NAME, X_ENEMY, MgrWnd.E_INNER_PIVOT.RIGHT );
	}
	//------------------------------------------------------
	//	一騎打ちの攻撃・防御値
	public	void	NotifyUpdateParam( E_BATTLE_SIDE eSide, int nAtk, int nDef )
	{
		bool	bAlly	= ( eSide == E_BATTLE_SIDE.ALLY );
		// Each side has its own label ID, so an update for one side replaces only that side's
		// text.
		int		nID		= bAlly ? ID_LBL_ALLY_PARAM : ID_LBL_ENEMY_PARAM;
		string	strText	= MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_ATTACK ) + " " + nAtk + "  " +
						  MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_ARMOR ) + " " + nDef;
		MgrWnd.FindDestroy( nID );
		MgrWnd.CreateLbl( new InfoWndLbl( nID, strText, DefsCol.SYS, bAlly ? X_ALLY : X_ENEMY, Y_PARAM, MgrSystem.FS_W14, this,
										   bAlly ? MgrWnd.E_INNER_PIVOT.LEFT : MgrWnd.E_INNER_PIVOT.RIGHT ) );
	}
	//------------------------------------------------------
	//	一騎打ちのダメージ(負の値は回復)表示
	public	void	NotifyDamage( E_BATTLE_SIDE eSide, int nShipDmg, int nSailorDmg )
	{
		bool	bAlly	= ( eSide == E_BATTLE_SIDE.ALLY );
		int		nID		= bAlly ? ID_WND_ALLY_DAMAGE : ID_WND_ENEMY_DAMAGE;
		MgrWnd.FindDestroy( nID );

		// Ship and crew damage are shown as one number; for example, 120 ship damage and 30 crew
		// damage show 150.
		int		nDmg	= nShipDmg + nSailorDmg;
		int		w		= GVWndBtlDamageNumber.CalcWidth( nDmg, GVWPBtlDamageNumber.E_TYPE.ALL );
		int		h		= GVWndBtlDamageNumber.CalcHeight( GVWPBtlDamageNumber.E_TYPE.ALL );
		// 受けた側のゲージの内側に出す.
		int		x		= bAlly ? X_ALLY + X_BAR + W_BAR + 8 : X_ENEMY - X_BAR - W_BAR - 8 - w;
		// The ally number sits just right of the ally bars at x = 20 + 64 + 200 + 8 = 292; the
		// enemy number ends 8 pixels left of the enemy bars at x = 668 - w, so both lie between
		// the two gauge groups.
		MgrWnd.CreateWindow<GVWndBtlDamageNumber>( new InfoWnd( nID, x, Y_BAR_SHIP, w, h, this ) {
			PARAM = new GVWPBtlDamageNumber( nDmg, eSide, GVWPBtlDamageNumber.E_TYPE.ALL, false, false )
		} );
	}
	//------------------------------------------------------
	//	特性（内政増加）の発動
	public	void	SkillUpEffect( S_BTL_SHIP rShip )
	{
		// The blink reuses the duel name label of the ship's side; if no duel label exists,
		// nothing happens.
		WndBase	wdn = MgrWnd.Find( rShip.SIDE == E_BATTLE_SIDE.ALLY ? ID_LBL_ALLY_NAME : ID_LBL_ENEMY_NAME );
		if( wdn != null ){
			wdn.BlinkWindow( E_BLINK_TYPE.SIN, 0.5f, 2, DefsCol.Get( E_COL.BLUE ) );
		}
	}
	//------------------------------------------------------
	//	一騎打ち表示の消去
	public	void	RemoveDuel()
	{
		MgrWnd.FindDestroy( ID_LBL_ALLY_NAME );
		MgrWnd.FindDestroy( ID_LBL_ENEMY_NAME );
		MgrWnd.FindDestroy( ID_LBL_ALLY_PARAM );
		MgrWnd.FindDestroy( ID_LBL_ENEMY_PARAM );
		MgrWnd.FindDestroy( ID_WND_ALLY_DAMAGE );
		MgrWnd.FindDestroy( ID_WND_ENEMY_DAMAGE );
	}
	//------------------------------------------------------
	//	戦況から勝敗を決める（最後に集計した残り耐久・船員の割合で比べる）
	public	E_BATTLE_RESULT	GetResult()
	{
		// Based on alive counts from the last Sum; when both are zero, including before any
		// update, the result is DRAW.
		bool	bAllyDead	= ( m_nAlive[0] == 0 );
		bool	bEnemyDead	= ( m_nAlive[1] == 0 );
		if( bAllyDead && bEnemyDead )	return E_BATTLE_RESULT.DRAW;
		if( bEnemyDead )				return E_BATTLE_RESULT.WIN_COMPLETE;
		if( bAllyDead )					return E_BATTLE_RESULT.LOSE_COMPLETE;

		// With both sides still afloat, the average remaining ratio decides; for example, ally
		// durability 50/100 and crew 80/100 give 0.65, and against an enemy 0.6 the result is
		// WIN_SUPERIORITY, while equal ratios give NONE.
		float	fAlly	= GetRate( 0 );
		float	fEnemy	= GetRate( 1 );
		if( fAlly > fEnemy )	return E_BATTLE_RESULT.WIN_SUPERIORITY;
		if( fAlly < fEnemy )	return E_BATTLE_RESULT.LOSE_INFERIORITY;
		return E_BATTLE_RESULT.NONE;
	}
	//------------------------------------------------------
	protected	void	Sum( int nSide, S_LIST_BTL_SHIP arShip )
	{
		// The chained assignment resets all five totals of this side before counting.
		m_nShip[nSide] = m_nShipMax[nSide] = m_nCrew[nSide] = m_nCrewMax[nSide] = m_nAlive[nSide] = 0;
		if( arShip == null )	return;
		foreach( S_BTL_SHIP rShip in arShip ){
			// Negative current values are clamped to 0; the maxima include sunk ships, so their
			// loss shows in the ratio.
			m_nShip[nSide]		+= Mathf.Max( rShip.DURABILITY, 0 );
			m_nShipMax[nSide]	+= rShip.GetMaxDurability();
			m_nCrew[nSide]		+= Mathf.Max( (int)rShip.CREW, 0 );
			m_nCrewMax[nSide]	+= rShip.GetMaxCrew();
			if( rShip.IsAlive() )	m_nAlive[nSide]++;
		}
	}
	//------------------------------------------------------
	//	残り耐久と残り船員の割合の平均
	protected	float	GetRate( int nSide )
	{
		// A zero maximum counts as a ratio of 0 rather than dividing by zero.
		float	fShip	= ( m_nShipMax[nSide] > 0 ) ? (float)m_nShip[nSide] / m_nShipMax[nSide] : 0.0f;
		float	fCrew	= ( m_nCrewMax[nSide] > 0 ) ? (float)m_nCrew[nSide] / m_nCrewMax[nSide] : 0.0f;
		return ( fShip + fCrew ) * 0.5f;
	}
	//------------------------------------------------------
	protected	void	SetBar( int nID, int nNow, int nMax )
	{
		WndBar	wdnBar = MgrWnd.Find( nID ) as WndBar;
		if( wdnBar == null )	return;
		// The maximum is set before the value and is at least 1.
		wdnBar.SetMaxValue( Mathf.Max( nMax, 1 ) );
		wdnBar.SetValue( nNow );
	}
	//------------------------------------------------------
	protected	void	ShowDuelShip( S_BTL_SHIP rShip, int nID, int x, MgrWnd.E_INNER_PIVOT ePivot )
	{
		// Destroying before the null check means a null ship clears the label.
		MgrWnd.FindDestroy( nID );
		if( rShip == null )	return;
		MgrWnd.CreateLbl( new InfoWndLbl( nID, rShip.NAME, DefsCol.SYS, x, Y_NAME, MgrSystem.FS_W16, this, ePivot ) );
	}
}

/*
 * Shows the shared raid boss status strip at the top edge: the boss name, a durability bar, total
 * damage dealt, and the turn count. OnCreate builds a fixed life label and the boss bar at 0 of 1.
 * UpdateSituation sums the given enemy list into that bar and rebuilds the name and damage labels,
 * and NotifyTurn rebuilds the turn label as current over maximum. TweenVisible slides the strip by
 * its height, starting hidden. GetResult does not use this window's totals; it reads the battle
 * manager's ally and enemy lists directly.
 */
using UnityEngine;

/// <summary>
/// レイドボス戦：共有ステータスウィンドウ（画面上端。ボスの耐久、与えたダメージ、ターン）
/// </summary>
public class GVWndBtlRaidBossSituation : WndBase
{
	const	int		X_BAR		= 180;
	const	int		Y_BAR		= 44;
	const	int		W_BAR		= 600;
	const	int		H_BAR		= 12;

	private	int		ID_LBL_NAME		= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_TURN		= MgrWnd.GetNewWindowID();
	private	int		ID_BAR_BOSS		= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_DAMAGE	= MgrWnd.GetNewWindowID();

	// 上端の外に作られるので隠れた状態から始まる.
	protected	bool	m_bTweenHide = true;
	//------------------------------------------------------
	public GVWndBtlRaidBossSituation()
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

		MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_LIFE ), DefsCol.SYS, X_BAR - 64, Y_BAR - 6, MgrSystem.FS_W14, this ) );
		// The bar is created with value 0 and maximum 1 so UpdateSituation can find it by ID; if
		// it is missing, UpdateSituation skips the bar but still rebuilds the labels.
		GVWndBarSmall.CreateFunc( new InfoWndBar( ID_BAR_BOSS, X_BAR, Y_BAR, W_BAR, H_BAR, 0, 0, 1, this ), DefsCol.SHIP_HP );

		base.OnCreate();
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 960; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 96; }
	//------------------------------------------------------
	//	表示・非表示設定（上端から高さの分だけ出し入れする）
	public	void	TweenVisible( bool bShow )
	{
		if( bShow && m_bTweenHide ){
			// The signs are the reverse of the bottom panel's because this strip enters from the
			// top: show moves (0, 96) and hide moves (0, -96).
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
	//	ターン表示（現在ターン／最大ターン）
	public	void	NotifyTurn( int nTurn )
	{
		MgrWnd.FindDestroy( ID_LBL_TURN );
		// Placed to the right of the bar: x = 180 + 600 + 20 = 800, y = 44 - 8 = 36.
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_TURN, nTurn + "/" + MgrGVBattle2.RAIDBOSS_MAX_TURN, DefsCol.SYS,
										   X_BAR + W_BAR + 20, Y_BAR - 8, MgrSystem.FS_W22, this ) );
	}
	//------------------------------------------------------
	//	ボスの耐久と、与えた総ダメージ
	public	void	UpdateSituation( S_LIST_BTL_SHIP arEnemy )
	{
		int		nNow = 0;
		int		nMax = 0;
		string	strName	= string.Empty;
		// A null list leaves the name empty and the bar at 0 of 1.
		if( arEnemy != null ){
			foreach( S_BTL_SHIP rShip in arEnemy ){
				nNow	+= Mathf.Max( rShip.DURABILITY, 0 );
				nMax	+= rShip.GetMaxDurability();
				// Takes the first non-empty ship name met, so a ship with an empty name is passed
				// over for the next one.
				if( strName == string.Empty )	strName = rShip.NAME;
			}
		}
		WndBar	wdnBar = MgrWnd.Find( ID_BAR_BOSS ) as WndBar;
		if( wdnBar != null ){
			wdnBar.SetMaxValue( Mathf.Max( nMax, 1 ) );
			wdnBar.SetValue( nNow );
		}

		MgrWnd.FindDestroy( ID_LBL_NAME );
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_NAME, strName, DefsCol.SYS, X_BAR, 10, MgrSystem.FS_W18, this ) );

		MgrWnd.FindDestroy( ID_LBL_DAMAGE );
		// Right-aligned at the bar's right end, x = 180 + 600 = 780, just below it at y = 44 + 12
		// + 6 = 62; the number is the battle manager's running total, not a sum taken here.
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_DAMAGE, MgrGVBattle2.Inst.RAID_BOSS_TOTAL_DAMAGE.ToString(), DefsCol.SYS,
										   X_BAR + W_BAR, Y_BAR + H_BAR + 6, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT ) );
	}
	//------------------------------------------------------
	//	勝敗（ボス撃沈で勝利、味方全滅で敗北、どちらでもなければターン切れ）
	public	E_BATTLE_RESULT	GetResult()
	{
		S_LIST_BTL_SHIP	arEnemy = MgrGVBattle2.LIST_ENEMY;
		// The enemy is checked first, so if both sides are wiped out the result is WIN_COMPLETE;
		// null lists are skipped, and NONE is returned for the caller to handle.
		if( arEnemy != null && arEnemy.IsAllDead() )	return E_BATTLE_RESULT.WIN_COMPLETE;
		S_LIST_BTL_SHIP	arAlly = MgrGVBattle2.LIST_ALLY;
		if( arAlly != null && arAlly.IsAllDead() )	return E_BATTLE_RESULT.LOSE_COMPLETE;
		return E_BATTLE_RESULT.NONE;
	}
}

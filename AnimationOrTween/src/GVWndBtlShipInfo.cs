/*
 * Shows one side's fleet as a column of per-ship child panels. The side comes from a
 * GVWPBtlShipInfo PARAM, defaulting to ally when there is none. OnCreate calls MakeShipList, which
 * creates one GVChildBtlShipInfo per ship in battle-list order and stacks them downward. It
 * records their IDs in m_arChildID and routes their commands to FUNC_CHILD_SHIP. The index-based
 * methods (damage, gauge refresh, select enable, cursor clear) resolve children through FindChild,
 * so an index means the ship's position in the list when the window was created. TweenVisible
 * slides the column sideways, toward its own screen edge.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 艦隊戦：艦隊情報ウィンドウ（片側の艦隊の艦を縦に並べる）
/// </summary>
public class GVWndBtlShipInfo : WndBase
{
	const	int		H_SPACE			= 4;	// 艦ごとの隙間.
	/// <summary>
	/// A child sends this command type when one of its officers is picked; FUNC_CHILD_SHIP rejects
	/// any other type.
	/// </summary>
	const	int		COM_ARMY_SELECT	= 23;	// GVChildBtlShipInfo が伝える士官選択.

	private	List<int>	m_arChildID		= new List<int>();	// 艦ごとの子ウィンドウID(並び順).
	protected	bool	m_bTweenHide;
	//------------------------------------------------------
	public GVWndBtlShipInfo()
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
		MakeShipList();

		base.OnCreate();
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return GVChildBtlShipInfo.CalcWidth(); }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return ( GVChildBtlShipInfo.CalcHeight() + H_SPACE ) * DefsLimit.DATA_FLEET_SHIP_ACTIVE; }
	//------------------------------------------------------
	//	ダメージ(負の値は回復)表示
	public	void	ShowDamage( int nIndex, int nShipDmg, int nSailorDmg )
	{
		// An index out of range gives null from FindChild, so the call does nothing.
		GVChildBtlShipInfo	rChild = FindChild( nIndex );
		if( rChild != null ){
			rChild.DamageEffect( nShipDmg, nSailorDmg );
		}
	}
	//------------------------------------------------------
	//	ゲージ・撃沈表示の更新
	public	void	UpdateInfo()
	{
		for( int i = 0; i < m_arChildID.Count; i++ ){
			GVChildBtlShipInfo	rChild = FindChild( i );
			if( rChild != null )	rChild.NotifyUpdate();
		}
	}
	//------------------------------------------------------
	//	士官選択の可否
	public	void	SelectEnable( bool bEnable )
	{
		for( int i = 0; i < m_arChildID.Count; i++ ){
			GVChildBtlShipInfo	rChild = FindChild( i );
			if( rChild != null )	rChild.SelectEnable( bEnable );
		}
	}
	//------------------------------------------------------
	//	カーソルを全て消す
	public	void	CleanCursor()
	{
		for( int i = 0; i < m_arChildID.Count; i++ ){
			GVChildBtlShipInfo	rChild = FindChild( i );
			if( rChild != null )	rChild.HideCursor();
		}
	}
	//------------------------------------------------------
	//	表示・非表示設定（味方は左端、敵は右端から幅の分だけ出し入れする）
	public	void	TweenVisible( bool bShow )
	{
		int		nW = CalcWidth();
		// Ally panels move by +width and enemy panels by -width, so each side slides in from and
		// out to its own edge.
		if( GetSide() == E_BATTLE_SIDE.ENEMY ){
			nW = -nW;
		}
		if( bShow && m_bTweenHide ){
			SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( nW, 0 ), 0.5f );
			m_bTweenHide = false;
		}
		else
		if( !bShow && !m_bTweenHide ){
			SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -nW, 0 ), 0.5f );
			m_bTweenHide = true;
		}
	}
	//------------------------------------------------------
	//	画面外に作られた時など、今と逆の状態から必ず出し入れする
	public	void	SetTweenVisible( bool bShow )
	{
		// Setting the flag to bShow forces the next call to act: SetTweenVisible(true) marks the
		// window hidden, then TweenVisible(true) slides it in and clears the flag.
		m_bTweenHide = bShow;
		TweenVisible( bShow );
	}
	//------------------------------------------------------
	protected	E_BATTLE_SIDE	GetSide()
	{
		GVWPBtlShipInfo	rParam = GetParam<GVWPBtlShipInfo>();
		if( rParam == null )	return E_BATTLE_SIDE.ALLY;
		return rParam.SIDE;
	}
	//------------------------------------------------------
	protected	void	MakeShipList()
	{
		S_LIST_BTL_SHIP	arShip = ( GetSide() == E_BATTLE_SIDE.ENEMY ) ? MgrGVBattle2.LIST_ENEMY : MgrGVBattle2.LIST_ALLY;
		// A null list creates no children, so every index-based method then does nothing.
		if( arShip == null )	return;

		int		nW = GVChildBtlShipInfo.CalcWidth();
		int		nH = GVChildBtlShipInfo.CalcHeight();
		int		y  = 0;
		foreach( S_BTL_SHIP rShip in arShip ){
			int		nID = MgrWnd.GetNewWindowID();
			m_arChildID.Add( nID );
			MgrWnd.CreateWindow<GVChildBtlShipInfo>( new InfoWnd( nID, 0, y, nW, nH, this ) {
				PARAM = rShip
			} );
			RegCommand( nID, FUNC_CHILD_SHIP );
			// Child k sits at y = k * (child height + 4).
			y += nH + H_SPACE;
		}
	}
	//------------------------------------------------------
	protected	GVChildBtlShipInfo	FindChild( int nIndex )
	{
		if( nIndex < 0 || m_arChildID.Count <= nIndex )	return null;
		// The as cast gives null when the ID resolves to some other window type, and callers skip
		// null.
		return MgrWnd.Find( m_arChildID[nIndex] ) as GVChildBtlShipInfo;
	}
	//------------------------------------------------------
	//	艦の士官が選ばれた
	protected	bool	FUNC_CHILD_SHIP( int _type, object _param )
	{
		// Any other command type returns false, which leaves it unhandled.
		if( _type == COM_ARMY_SELECT ){
			// 攻撃対象が変わったので艦隊選択画面を更新する.
			MgrGVBattle2.UpdateArmySelect();
			return true;
		}
		return false;
	}
}

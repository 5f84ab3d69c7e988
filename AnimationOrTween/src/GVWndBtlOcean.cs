/*
 * Shows the battle location name as a banner. On creation it tints itself, builds a decorated name
 * label, pops a text sprite with a scale tween and plays the battle-start sound. GetName takes the
 * name from one of three sources: the PvP point's sea, the raid boss deck's fleet name, or the
 * normal battle's sea. Any missing record gives an empty string. TweenVisible slides the window
 * vertically by its own height, and m_bTweenHide records which side of that slide it is on.
 */
using UnityEngine;

/// <summary>
/// 戦場名ウインドウ。
/// </summary>
public class GVWndBtlOcean : WndBase
{
	const	int	YC_NAME			=	6;
	const	int	YC_TIME			=	-24;

	/// <summary>
	/// Starts false, so the window counts as shown when created and a first TweenVisible(true) does
	/// nothing.
	/// </summary>
	protected	bool		m_bTweenHide;
	//------------------------------------------------------
	public GVWndBtlOcean()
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
	//	ウィンドウ生成時
	public	override	void	OnCreate()
	{
		// The color must be set before MakeName so that the children pick it up.
		SetColor( DefsCol.RBN_BTL, true );

		MakeName();

		// Creates text sprite 1 at y = -100 relative to this window and tweens its scale toward
		// 1.5 over 0.5 s with SIN_RETURN.
		IWTextCGSprC	info2D = new IWTextCGSprC( 1, 0, -100, this );
		WndBase	wdn2D = MgrWnd.CreateSpr( info2D );
		wdn2D.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2( 1.5f, 1.5f ), 0.5f );
		
		MgrGVSE.Play( E_SE.BTL_START, 1.0f );

		base.OnCreate();
	}
	//------------------------------------------------------
	//	表示・非表示設定
	public	void	TweenVisible( bool bShow )
	{
		// m_bTweenHide keeps repeated calls from sliding the window twice. The slide distance is
		// the window height of 71.
		if( bShow && m_bTweenHide ){
			int		nH = CalcHeight();
			// A show adds +71 in y and a hide adds -71, so a hide followed by a show cancels out
			// and leaves the window where it was created.
			SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, nH ), 0.5f );
			m_bTweenHide = false;
		}
		else
		if( !bShow && !m_bTweenHide ){
			int		nH = -CalcHeight();
			SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0, nH ), 0.5f );
			m_bTweenHide = true;
		}
	}
	//------------------------------------------------------
	public	override	void	Rebuild()
	{
		base.Rebuild();
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 418; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 71; }
	//------------------------------------------------------
	protected	void	MakeName()
	{
		var	rInitWin = new InfoWndLblC( GetName(),
										DefsCol.SYS, 0, 10, MgrSystem.FS_W16, this );
		rInitWin.PARAM = new GVWPDecoLbl( DefsCol.SYS, DefsCol.UI );

		GVWndDecoLbl.CreateFunc( rInitWin );
	}
	//------------------------------------------------------
	protected	string	GetName()
	{
		//	RaidBoss Battle/Pvp Battle/NormalBattleを個別に対応
		if( MgrGVBattle2.IS_PVP_BATTLE )
		{
			// 出撃中のPointId
			int nPointId = MgrGVPlayer.FLEET.POINT_ID;
			// PvP takes two lookups, first the fleet's sortie point and then that point's sea map.
			// A failure at either step ends with an empty name.
			S_FIX_POINT rData = MgrGVFix.FindDataPoint( nPointId );
			if( rData == null )		return string.Empty;

			// 出撃中のSeaMapId
			int nPvpSeaMapId = rData.SEAMAP_ID;
			S_FIX_SEA	rWork = MgrGVFix.FindDataSea( nPvpSeaMapId );
			if( rWork == null )		return string.Empty;
			
			return rWork.NAME;
		}
		else if( MgrGVBattle2.Inst.RAID_BOSS_BATTLE )
		{
			// Raid boss battles use the event's FIX_ID to find the NPC deck and show its fleet
			// name.
			S_FIX_NPC_DECK rPoint = MgrGVFix.GetArrayNPCDeck().FindByID( MgrGVPlayer.EVENT_RAIDBOSS.FIX_ID );
			if( rPoint == null )	return string.Empty;
			else					return rPoint.FLEET_NAME;
		}

		// 通常バトル
		S_INFO_LOG	rLog = MgrGVPlayer.LOG.GetBattleLog();
		// Prefers the logged starting sea and falls back to the fleet's current sea when no battle
		// log exists.
		int nSeaMapId = rLog != null ? rLog.SEAMAP_START_ID : MgrGVPlayer.FLEET.SEAMAP_ID;
		S_FIX_SEA	rInfo = MgrGVFix.FindDataSea( nSeaMapId );
		if( rInfo == null )		return string.Empty;
			
		return rInfo.NAME;
	}
}

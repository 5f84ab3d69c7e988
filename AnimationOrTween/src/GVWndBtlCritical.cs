/*
 * Builds a battle panel that shows one ship's officer ranks, its critical and critical-guard
 * chances and its ship skill ratios, and slides the panel on and off screen. Each side has a
 * static factory that checks the ship's side, destroys any existing window with that side's ID and
 * creates a new one carrying the ship as its parameter. OnCreate then reads that parameter back to
 * lay out the labels. TweenVisible slides the panel in or out horizontally, in a direction set by
 * the side ID the window holds. Update hides the panel on its own once it has been shown for
 * longer than MAX_TIME seconds.
 */
using UnityEngine;
using System;

/// <summary>
/// 戦場クリティカル情報ウインドウ。
/// </summary>
public class GVWndBtlCritical : WndBase
{
	/// <summary>
	/// Extra horizontal gap, used in the ally panel's off-screen start position and, doubled, in
	/// every slide distance.
	/// </summary>
	const	int	W_MARGIN = 85;

	/// <summary>
	/// True between a slide-in and the matching slide-out, so repeated TweenVisible calls with the
	/// same value start no new tween.
	/// </summary>
	private	bool	m_bShow;
	/// <summary>
	/// Seconds since the last slide-in; it advances only while the panel is shown.
	/// </summary>
	private	float	m_fPastTime;
	public	float	MAX_TIME = 3.0f;
	//------------------------------------------------------
	public GVWndBtlCritical()
	{
	}
	//------------------------------------------------------
	private	void Start()
	{
		base.Start();
	}
	//------------------------------------------------------
	private	void Update()
	{
		base.Update();

		if( m_bShow ){
			m_fPastTime += MgrSystem.DeltaTime();
			// TweenVisible clears m_bShow, so this starts one slide-out and later frames skip it.
			if( m_fPastTime > MAX_TIME ){
				TweenVisible( false );
			}
		}
	}
	//------------------------------------------------------
	public	override	void	OnCreate()
	{
		MakeParts();

		base.OnCreate();
	}
	//------------------------------------------------------
	public	void	TweenVisible( bool bShow )
	{
		// The slide distance is the width plus two margins: 540 + 2 × 85 = 710 units.
		int	nW = CalcWidth();
		int nMargin = W_MARGIN;

		switch( ID ){
		// The ally panel enters moving +710 in x and leaves moving −710, and the enemy case
		// mirrors this. A window with any other ID ignores the call.
		case (int)E_USER_CTRL.BTL_SKILL_ALLY :
			if( !m_bShow && bShow ){
				// Restarts the auto-hide countdown in Update from this show.
				m_fPastTime = 0.0f;
				Vector2 vTween = new Vector2( (nW+nMargin*2), 0 );
				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, vTween, 0.5f );
				m_bShow = true;
			}
			else
			if( m_bShow && !bShow ){
				Vector2 vTween = new Vector2( (-nW-nMargin*2), 0 );
				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, vTween, 0.5f );
				m_bShow = false;
			}
			break;
		case (int)E_USER_CTRL.BTL_SKILL_ENEMY :
			if( !m_bShow && bShow ){
				m_fPastTime = 0.0f;
				Vector2 vTween = new Vector2( (-nW-nMargin*2), 0 );
				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, vTween, 0.5f );
				m_bShow = true;
			}
			else
			if( m_bShow && !bShow ){
				Vector2 vTween = new Vector2( (nW+nMargin*2), 0 );
				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, vTween, 0.5f );
				m_bShow = false;
			}
			break;
		}
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 540; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 320; }
	//------------------------------------------------------
	public	static	GVWndBtlCritical	BattleCriticalAlly( S_BTL_SHIP rShip )
	{
		// Returns null for a ship that is not on the ally side, so callers must check the result.
		if( rShip.SIDE != E_BATTLE_SIDE.ALLY )		return null;

		// Starts left of the visible area at −540 − 85 − 42 = −667, so after the 710 slide-in it
		// sits at x = 43.
		int nX = -CalcWidth()-W_MARGIN-42;
		int nY = 20;
		int nW = CalcWidth();
		int nH = CalcHeight();

		// Destroying the previous window with this ID keeps at most one ally panel at a time.
		MgrWnd.FindDestroy( (int)E_USER_CTRL.BTL_SKILL_ALLY );
		InfoWnd	infoWnd = new InfoWndB( (int)E_USER_CTRL.BTL_SKILL_ALLY, nX, nY, nW, nH, null );
		// MakeParts reads this back through GetParam during OnCreate.
		infoWnd.PARAM = rShip;
		infoWnd.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER;
		return MgrWnd.CreateWindow< GVWndBtlCritical >( infoWnd );
	}
	//------------------------------------------------------
	public	static	GVWndBtlCritical	BattleCriticalEnemy( S_BTL_SHIP rTarget )
	{
		if( rTarget.SIDE != E_BATTLE_SIDE.ENEMY )		return null;

		// Starts at x = 1087, and the −710 slide-in brings it to 377.
		int nX = 1087;
		int nY = 20;
		int nW = CalcWidth();
		int nH = CalcHeight();

		MgrWnd.FindDestroy( (int)E_USER_CTRL.BTL_SKILL_ENEMY );
		InfoWnd	infoWnd = new InfoWndB( (int)E_USER_CTRL.BTL_SKILL_ENEMY, nX, nY, nW, nH, null );
		infoWnd.PARAM = rTarget;
		infoWnd.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER;
		return MgrWnd.CreateWindow< GVWndBtlCritical >( infoWnd );
	}
	//---------------------------------------------------------------
	protected	void	MakeParts()
	{
		// The ship stored in PARAM by BattleCriticalAlly or BattleCriticalEnemy.
		S_BTL_SHIP	rShip = this.GetParam<S_BTL_SHIP>();

		InfoWndLbl	infoShipOfficer = new InfoWndLbl( "Battle Officer Rank : " + rShip.BAT_OFFICER_RARITY + " Trace Officer Rank : " + rShip.TRA_OFFICER_RARITY, DefsCol.UI, 16, 20, MgrSystem.FS_W16, this );
		// The chance is derived from the officer rarity by CriticalEffectChance, while On/Off
		// shows the ship's own CRITICAL flag.
		InfoWndLbl  infoBatch = new InfoWndLbl( "Attack Critical 確率 : " + CriticalEffectChance(rShip.BAT_OFFICER_RARITY) + "  Critical : " + (rShip.CRITICAL ? "On" : "Off"), DefsCol.UI, 16, 92, MgrSystem.FS_W16, this );
		InfoWndLbl	infoGuard = new InfoWndLbl( "Critical Guard 確率 : " + CriticalEffectChance(rShip.TRA_OFFICER_RARITY) + "  Critical Guard : " + (rShip.CRITICAL_GUARD ? "On" : "Off"), DefsCol.UI, 16, 116, MgrSystem.FS_W16, this );

		InfoWnd	infoHRule = new InfoWnd( m_infoInit.WIDTH - 16, 10, this );

		InfoWndLbl infoTitleShipSkillEffect = new InfoWndLbl( "< SHIP SKILL INFO >", DefsCol.UI, MgrSystem.FS_W16, this );
		string sFormat = "[Range S] ATK Ratio = {0} : DEF Ratio = {1}";
		InfoWndLbl infoRangeS = new InfoWndLbl( string.Format (sFormat, rShip.RATIO_SHORT_ATK, rShip.RATIO_SHORT_DEF), DefsCol.UI, MgrSystem.FS_W16, this );
		sFormat = "[Range M] ATK Ratio = {0} : DEF Ratio = {1}";
		InfoWndLbl infoRangeM = new InfoWndLbl( string.Format (sFormat, rShip.RATIO_MIDDLE_ATK, rShip.RATIO_MIDDLE_DEF), DefsCol.UI, MgrSystem.FS_W16, this );
		sFormat = "[Range L] ATK Ratio = {0} : DEF Ratio = {1}";
		InfoWndLbl infoRangeL = new InfoWndLbl( string.Format (sFormat, rShip.RATIO_LONG_ATK, rShip.RATIO_LONG_DEF), DefsCol.UI, MgrSystem.FS_W16, this );

		sFormat = "[CriticalRatioUp] ATK = {0} : DEF = {1}";
		InfoWndLbl infoCriticalRatioUp = new InfoWndLbl( string.Format (sFormat, 
			rShip.GetShipSkillEffectValue( E_SKILL_SHIP_SKILL_EFFECT.CRITICAL_ATK_RATE_UP ),
			rShip.GetShipSkillEffectValue( E_SKILL_SHIP_SKILL_EFFECT.CRITICAL_DEF_RATE_UP )), DefsCol.UI, MgrSystem.FS_W16, this );
		sFormat = "ForecastRatioUp = {0}";
		InfoWndLbl infoForecastRatio = new InfoWndLbl( string.Format (sFormat, 
			rShip.GetShipSkillEffectValue( E_SKILL_SHIP_SKILL_EFFECT.FORECAST_TACTICS_UP ) ), DefsCol.UI, MgrSystem.FS_W16, this );

		// The first three blanks repeat the y values given to their labels (20, 92, 116). From the
		// rule onward, each row uses nFlexY stepped by 20: 136, 156, 176, 196, 216, 236, 256.
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			m_Sizer.InsertFlexVBlank( 20 );
			m_Sizer.Insert( WndLbl.CreateFunc, infoShipOfficer );
			m_Sizer.InsertFlexVBlank( 92 );
			m_Sizer.Insert( WndLbl.CreateFunc, infoBatch );
			m_Sizer.InsertFlexVBlank( 116 );
			m_Sizer.Insert( WndLbl.CreateFunc, infoGuard );

			int	nFlexY = 112+24;
			m_Sizer.InsertFlexVBlank( nFlexY );
			m_Sizer.Insert( GVWndHLine.CreateFunc, infoHRule );
			nFlexY += 20;

			// =================================================================
			m_Sizer.InsertFlexVBlank( nFlexY );
			m_Sizer.Insert( WndLbl.CreateFunc, infoTitleShipSkillEffect );
			nFlexY += 20;

			m_Sizer.InsertFlexVBlank( nFlexY );
			m_Sizer.Insert( WndLbl.CreateFunc, infoRangeS );
			nFlexY += 20;

			m_Sizer.InsertFlexVBlank( nFlexY );
			m_Sizer.Insert( WndLbl.CreateFunc, infoRangeM );
			nFlexY += 20;

			m_Sizer.InsertFlexVBlank( nFlexY );
			m_Sizer.Insert( WndLbl.CreateFunc, infoRangeL );
			nFlexY += 20;

			m_Sizer.InsertFlexVBlank( nFlexY );
			m_Sizer.Insert( WndLbl.CreateFunc, infoCriticalRatioUp );
			nFlexY += 20;

			m_Sizer.InsertFlexVBlank( nFlexY );
			m_Sizer.Insert( WndLbl.CreateFunc, infoForecastRatio );
			nFlexY += 20;
		}
		m_Sizer.EndVertical();
		m_Sizer.Create( 16, 0 );
	}
	
	protected	int	CriticalEffectChance( int nRarity )
	{
		// Rarity 0 gives no chance at all, where the formula would give 4.
		if (nRarity == 0)
			return 0;
		
		// Uses integer division: rarity 5 gives 5/3+1 = 2, then 2×4 + 5×3 = 23, and rarity 3 gives
		// 2×4 + 9 = 17.
		int nRate = nRarity/3+1;
		nRate = nRate*4+nRarity*3;
			
		return nRate;
	}

}

/*
 * Asks whether to keep fighting or retreat from a fleet battle. OnCreate shows the two sides'
 * power as ally BP over enemy BP, creates the two buttons, and registers their handlers. Ally BP
 * is summed from living ships in the battle manager's ally list, while enemy BP is the boxed int
 * in PARAM. The first button press wins: it hides the window and reports to MgrGVBattle2, and
 * escape first rolls a random number against the ally's share of the total BP.
 */
using UnityEngine;

/// <summary>
/// 艦隊戦：撤退するかどうかの選択ウィンドウ（PARAM は敵艦隊の総BP）
/// </summary>
public class GVWndBtlRunAway : WndBase
{
	const	int		Y_LBL		= 24;
	const	int		Y_BTN		= 96;
	const	int		X_BTN_FIGHT	= 30;
	const	int		X_BTN_ESCAPE= 225;

	private	int		ID_BTN_FIGHT	= MgrWnd.GetNewWindowID();
	private	int		ID_BTN_ESCAPE	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Set by the first press of either button; later presses still return true, which marks the
	/// command as handled, but do nothing.
	/// </summary>
	private	bool	m_bDecided;
	//------------------------------------------------------
	public GVWndBtlRunAway()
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
		// 戦力(味方 / 敵)
		string	strPower = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL ) + " " + GetAllyBP() + " / " + GetEnemyBP();
		MgrWnd.CreateLbl( new InfoWndLblC( strPower, DefsCol.UI, 0, Y_LBL, MgrSystem.FS_W16, this ) );

		//戦闘ボタン
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_FIGHT, X_BTN_FIGHT, Y_BTN, 0, 0, this ) {
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_BATTLE ) )
		} );
		//撤退ボタン
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_ESCAPE, X_BTN_ESCAPE, Y_BTN, 0, 0, this ) {
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_ESCAPE ) )
		} );

		RegCommand( ID_BTN_FIGHT,	FUNC_BTN_FIGHT );
		RegCommand( ID_BTN_ESCAPE,	FUNC_BTN_ESCAPE );

		base.OnCreate();
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 420; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 170; }
	//------------------------------------------------------
	protected	int		GetEnemyBP()
	{
		if( INIT_INFO.PARAM == null )	return 0;
		// This is an unboxing cast, so PARAM must hold a boxed int; any other boxed type throws
		// InvalidCastException, and null gives 0.
		return (int)INIT_INFO.PARAM;
	}
	//------------------------------------------------------
	protected	int		GetAllyBP()
	{
		int		nBP = 0;
		// LIST_ALLY is iterated without a null check, unlike the enemy side's PARAM.
		foreach( S_BTL_SHIP rShip in MgrGVBattle2.LIST_ALLY ){
			if( rShip.IsAlive() )	nBP += rShip.BP;
		}
		return nBP;
	}
	//------------------------------------------------------
	//	撤退の成否：味方の戦力が敵に比べて大きいほど逃げ切りやすい（味方BP / (味方BP + 敵BP)）
	protected	static	bool	JudgeRunAway( int nAllyBP, int nEnemyBP, float fRand )
	{
		// The chance to escape is the ally's share of the total BP; for example, ally 300 and
		// enemy 100 give 0.75, so a roll below 0.75 succeeds. A total of zero or less always
		// fails.
		int		nTotal = nAllyBP + nEnemyBP;
		if( nTotal <= 0 )	return false;
		return fRand < (float)nAllyBP / nTotal;
	}
	//------------------------------------------------------
	//	戦闘継続
	protected	bool	FUNC_BTN_FIGHT( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			// Returns true even when a choice was already made, so the repeat press is swallowed
			// rather than passed on.
			if( m_bDecided )	return true;
			m_bDecided = true;
			Hide();
			MgrGVBattle2.DecideKeepFight();
			return true;
		}
		return false;
	}
	//------------------------------------------------------
	//	撤退
	protected	bool	FUNC_BTN_ESCAPE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			if( m_bDecided )	return true;
			m_bDecided = true;
			Hide();
			MgrGVBattle2.DecideRunAway( JudgeRunAway( GetAllyBP(), GetEnemyBP(), Random.Range( 0.0f, 1.0f ) ) );
			return true;
		}
		return false;
	}
}

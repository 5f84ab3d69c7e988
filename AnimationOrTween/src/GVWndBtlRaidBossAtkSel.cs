/*
 * Offers a raid boss attack choice between two buttons, with a countdown digit above them.
 * OnCreate starts a five-second timer, creates the buttons and the first digit sprite, and
 * registers the button handlers. Update counts down and redraws the digit whenever its
 * whole-second value changes. Either button, on a COMMAND event, passes its attack type to
 * MgrGVBattle2.DecideRaidBossAttackType. Rebuild recreates the buttons.
 */
using UnityEngine;

public class GVWndBtlRaidBossAtkSel : WndBase {
	
	/// <summary>
	/// These IDs are drawn per window instance when the object is constructed.
	/// </summary>
	int ID_BTN_ATK_FULLSCALE = MgrWnd.GetNewWindowID();
	int ID_BTN_ATK_SKILL = MgrWnd.GetNewWindowID();
	int ID_SPR_COUNT_FIRST = MgrWnd.GetNewWindowID();
	
	float m_fLeftTime = 0.0f;
	int m_nLeftTime = 0;
	bool m_bInvalidateTime = false;
	
	int BTN_Y = 0;
	int BTN_X_1 = 317;
	int BTN_X_2 = 513;
	//------------------------------------------------------
	public GVWndBtlRaidBossAtkSel() : base()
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
		m_fLeftTime -= MgrSystem.DeltaTime();
		
		// Rounded up, so 4.2 seconds left shows 5, and the count reaches 0 only once time has run
		// out.
		int nLeftTime = (int)Mathf.Ceil( m_fLeftTime );
		if( nLeftTime < 0 )
			nLeftTime = 0;
		
		// Marks a redraw when the whole-second count changes, for example from 5 to 4 once
		// m_fLeftTime falls to 4.0.
		if( nLeftTime != m_nLeftTime )
		{
			m_nLeftTime = nLeftTime;
			m_bInvalidateTime = true;
		}
		
		if( m_bInvalidateTime )
			MakeTime();
		
		base.Update();
	}
	//------------------------------------------------------
	/*
	 * ウィンドウ生成時
	 * base.OnCreate()が呼ばれないと子ウィンドウが作れないので注意
	 */
	//------------------------------------------------------
	public	override	void	OnCreate()
	{
		m_fLeftTime = 5.0f;
		// Starts at 5 to match Ceil of 5.0, so the first frames trigger no redraw.
		m_nLeftTime = (int)m_fLeftTime;
		
		MakeButton();
		MakeTime();
		
		RegCommand( ID_BTN_ATK_FULLSCALE, FUNC_BTN_ATK_FULLSCALE );
		RegCommand( ID_BTN_ATK_SKILL, FUNC_BTN_ATK_SKILL );
		
		base.OnCreate();
	}
	//------------------------------------------------------
	//	ウィンドウの子供が全部作成された時に呼ばれる
	public	override	void	Rebuild()
	{
		// The existing buttons are destroyed first so the recreated ones can reuse the same IDs.
		MgrWnd.FindDestroy( ID_BTN_ATK_FULLSCALE );
		MgrWnd.FindDestroy( ID_BTN_ATK_SKILL );
		
		MakeButton();
		
		base.Rebuild();
	}
	//======================================================
	public	static	int	CalcWidth() { return 960; }
	//------------------------------------------------------
	public	static	int	CalcHeight() { return 200; }
	//======================================================
	//	ボタン作成
	protected	void	MakeButton()
	{
		MgrWnd.CreateBtn( new IWBtnBtn( ID_BTN_ATK_FULLSCALE,
		                                169,
		                                this.BTN_X_1,
		                                this.BTN_Y,
		                                this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = this.GetZ() + 2 } );
		
		MgrWnd.CreateBtn( new IWBtnBtn( ID_BTN_ATK_SKILL,
		                                171,
		                                this.BTN_X_2,
		                                this.BTN_Y,
		                                this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = this.GetZ() + 2 } );
	}
	//------------------------------------------------------
	/*
	 * 残り時間作成
	 */
	protected void  MakeTime()
	{
		// At zero the digit sprite is removed, and nothing else happens here.
		if( m_nLeftTime == 0 )
		{
			MgrWnd.FindDestroy( ID_SPR_COUNT_FIRST );
			return;
		}
		
		// Remaining second n uses sprite 36 + n − 1, so 5 gives 40 and 1 gives 36.
		int nSerialID = 36 + ( m_nLeftTime - 1 );
		WndSprite wdn = (MgrWnd.Find( ID_SPR_COUNT_FIRST ) as WndSprite);
		
		// The first call creates the sprite, and later calls only swap its image in the same
		// window.
		if( wdn == null )
		{
			IWIconSprC infoIcon = new IWIconSprC( ID_SPR_COUNT_FIRST, nSerialID, 0, 40, this );
			MgrWnd.CreateSpr( infoIcon );
		}
		else
		{
			wdn.ChangeSprite( MgrGVAtlas.AtlasIcon( nSerialID ),
			                 MgrGVAtlas.PathIcon( nSerialID ) );
		}
	}
	//------------------------------------------------------
	//	ボタンイベント関数
	protected	bool	FUNC_BTN_ATK_FULLSCALE( int _type, object _param )
	{
		// Only COMMAND events pick the attack and report the event handled; any other type returns
		// false.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			MgrGVBattle2.DecideRaidBossAttackType( MgrGVBattle2.E_RAIDBOSS_ATTACK_TYPE.FULL_SCALE );
			return true;
		}
		
		return false;
	}
	//------------------------------------------------------
	//	ボタンイベント関数
	protected	bool	FUNC_BTN_ATK_SKILL( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			
			MgrGVBattle2.DecideRaidBossAttackType( MgrGVBattle2.E_RAIDBOSS_ATTACK_TYPE.SKILL );
			return true;
		}
		
		return false;
	}
}

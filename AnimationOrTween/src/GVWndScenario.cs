/*
 * Plays a quest's scenario one line at a time inside this window. OnCreate adds a full-window
 * invisible button that advances the line and a skip button, then starts the quest that GetQuest
 * returns. Begin resets the play state, loads the lines and title, and registers OnNextScenario
 * with both the quest and flashback managers. That way a chained scenario restarts in this same
 * window. ShowLine draws the current line: fade, BGM stop, sound, background, effect, the two
 * figures, the name and the message. NextLine advances, fading out first when the line asks for
 * it. Finish, which the m_bFinish flag keeps to one run, hands control back to the flashback or
 * quest manager.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// シナリオ再生ウィンドウ（クエストのプロローグ／エピローグを一行ずつ見せる）
/// 
/// 一つのシナリオは「クエストID×10＋種別(E_QUEST_SCENARIO_TYPE)」をキーに持つ。
/// ヘッダー(S_FIX_SCENARIO_HEADER)はキーそのもの、各行(S_FIX_SCENARIO)は キー×100＋行番号(1～)、
/// 行数はクエストの SCE_NUM1(プロローグ)／SCE_NUM2(エピローグ)。
/// </summary>
public class GVWndScenario : WndBase
{
	/// <summary>
	/// Message box area in this window; the name and text offsets are relative to that box.
	/// </summary>
	const	int		X_MSG		= 40;
	const	int		Y_MSG		= 440;
	const	int		W_MSG		= 880;
	const	int		H_MSG		= 140;
	const	int		X_NAME		= 20;
	const	int		Y_NAME		= 12;
	const	int		X_TEXT		= 20;
	const	int		Y_TEXT		= 46;
	/// <summary>
	/// Skip button position in this window's coordinates.
	/// </summary>
	const	int		X_SKIP		= 840;
	const	int		Y_SKIP		= 16;
	const	int		LINE_MAX	= 100;		// 行番号の桁(キー×100＋行番号).

	private	int		ID_BTN_LAYER	= MgrWnd.GetNewWindowID();	// どこでもクリックで次の行へ.
	private	int		ID_SPR_BACK		= MgrWnd.GetNewWindowID();
	private	int		ID_WND_EFFECT	= MgrWnd.GetNewWindowID();
	private	int		ID_SPR_CHARA_L	= MgrWnd.GetNewWindowID();
	private	int		ID_SPR_CHARA_R	= MgrWnd.GetNewWindowID();
	private	int		ID_WND_MSG		= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_NAME		= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_MSG		= MgrWnd.GetNewWindowID();
	private	int		ID_LBL_TITLE	= MgrWnd.GetNewWindowID();
	private	int		ID_BTN_SKIP		= MgrWnd.GetNewWindowID();

	/// <summary>
	/// m_rQuest is the quest being played and is what Finish and skip act on.
	/// </summary>
	private	S_INFO_QUEST			m_rQuest;
	/// <summary>
	/// m_arLine holds only the lines found in the fixed data; m_nLine is the index of the line on
	/// screen; m_bFinish turns Finish, NextLine and skip into no-ops once play has ended.
	/// </summary>
	private	List<S_FIX_SCENARIO>	m_arLine	= new List<S_FIX_SCENARIO>();
	private	int						m_nLine;
	private	bool					m_bFinish;
	//------------------------------------------------------
	public GVWndScenario()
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
		// The click layer covers the full 960 by 600 window using the null frame, so a click
		// anywhere is a COMMAND to FUNC_BTN_LAYER.
		MgrWnd.CreateBtn( new InfoWnd( ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this ) );

		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_SKIP, X_SKIP, Y_SKIP, 0, 0, this ) {
			PARAM = new GVWPComBtn( E_SYS_BTN.SKIP, string.Empty )
		} );

		RegCommand( ID_BTN_LAYER,	FUNC_BTN_LAYER );
		RegCommand( ID_BTN_SKIP,	FUNC_BTN_SKIP );

		Begin( GetQuest() );

		base.OnCreate();
	}
	//------------------------------------------------------
	public	static	int	CalcWidth()  { return 960; }
	//------------------------------------------------------
	public	static	int	CalcHeight()  { return 600; }
	//------------------------------------------------------
	//	回想(青楽画廊・カード捲り)として再生しているか
	protected	bool	IsFlashBack()
	{
		// The REPLAY mode in the window's parameter counts as a flashback even when MgrGVFlashBack
		// is not active.
		GVWPScenario	rParam = GetParam<GVWPScenario>();
		if( rParam != null && rParam.MODE == GVWPScenario.E_MODE.REPLAY )	return true;
		return MgrGVFlashBack.IsActive();
	}
	//------------------------------------------------------
	protected	S_INFO_QUEST	GetQuest()
	{
		if( IsFlashBack() )		return MgrGVFlashBack.GetQuestInfo();
		return MgrGVQuest.GetActiveScenario();
	}
	//------------------------------------------------------
	//	シナリオのキー（クエストID×10＋プロローグ／エピローグ）
	public	static	int		GetScenarioKey( int nQuestID, E_QUEST_STEP eProc )
	{
		// Only the CONTRACT step gives the prologue; every other step gives the epilogue. For
		// quest 1234 the key is 12340 plus (int)eType.
		E_QUEST_SCENARIO_TYPE	eType = ( eProc == E_QUEST_STEP.CONTRACT ) ? E_QUEST_SCENARIO_TYPE.PROLOGUE : E_QUEST_SCENARIO_TYPE.EPILOGUE;
		return nQuestID * 10 + (int)eType;
	}
	//------------------------------------------------------
	//	シナリオの行を集める（受注時はプロローグ、達成時はエピローグ）
	public	static	List<S_FIX_SCENARIO>	LoadLines( int nQuestID, E_QUEST_STEP eProc )
	{
		List<S_FIX_SCENARIO>	arLine = new List<S_FIX_SCENARIO>();
		S_FIX_QUEST	rFix = MgrGVFix.FindDataQuest( nQuestID );
		if( rFix == null )	return arLine;

		// The line count comes from the quest's fixed data: SCE_NUM1 for the prologue, SCE_NUM2
		// for the epilogue.
		int		nNum = ( eProc == E_QUEST_STEP.CONTRACT ) ? rFix.SCE_NUM1 : rFix.SCE_NUM2;
		int		nKey = GetScenarioKey( nQuestID, eProc );
		for( int i = 1; i <= nNum && i < LINE_MAX; i++ ){
			S_FIX_SCENARIO	rLine = MgrGVFix.FindDataScenario( nKey * LINE_MAX + i );
			if( rLine != null )	arLine.Add( rLine );
		}
		return arLine;
	}
	//------------------------------------------------------
	protected	void	Begin( S_INFO_QUEST rQuest )
	{
		// Resetting here lets OnNextScenario reuse the window for a new scenario from its first
		// line.
		m_rQuest	= rQuest;
		m_nLine		= 0;
		m_bFinish	= false;
		m_arLine.Clear();

		// 次のシナリオはこのウィンドウのまま続けて再生する.
		MgrGVQuest.Inst.SetScenarioCallback( OnNextScenario );
		// Both managers are pointed at this window on each Begin, whichever of them drives
		// playback.
		MgrGVFlashBack.SetScenarioCallback( OnNextScenario );

		// The old title is always removed; a new one is made only when the quest has a scenario
		// header, so a chained scenario never shows the previous title.
		MgrWnd.FindDestroy( ID_LBL_TITLE );
		if( rQuest != null ){
			m_arLine = LoadLines( rQuest.ID, rQuest.PROC );

			S_FIX_SCENARIO_HEADER	rHeader = MgrGVFix.FindDataScenarioHeader( GetScenarioKey( rQuest.ID, rQuest.PROC ) );
			if( rHeader != null ){
				MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_TITLE, rHeader.LABEL, DefsCol.SYS, 20, 20, MgrSystem.FS_W18, this ) );
			}
		}
		// With a null quest or no lines, ShowLine calls Finish right away.
		ShowLine();
	}
	//------------------------------------------------------
	//	次のシナリオ（MgrGVQuest / MgrGVFlashBack から）
	public	void	OnNextScenario( int nNextID, E_QUEST_STEP eNextProc )
	{
		// When the current quest does not match the requested ID and step, a fresh S_INFO_QUEST is
		// filled from fixed data for that ID and step.
		S_INFO_QUEST	rQuest = GetQuest();
		if( rQuest == null || rQuest.ID != nNextID || rQuest.PROC != eNextProc ){
			rQuest = new S_INFO_QUEST();
			rQuest.SetDataFromFix( nNextID, eNextProc, 0, 0, string.Empty );
		}
		Begin( rQuest );
	}
	//------------------------------------------------------
	//	現在の行を表示（行が尽きたら終了）
	protected	void	ShowLine()
	{
		// Running past the last line is how normal play ends.
		if( m_nLine >= m_arLine.Count ){
			Finish();
			return;
		}
		S_FIX_SCENARIO	rLine = m_arLine[m_nLine];

		// FADE_IN pairs with NextLine's fade-out, whose completion calls this method, so the
		// screen fades back in on the new line.
		if( rLine.FADE_IN != 0 ){
			MgrScene.Inst.FADE.In();
		}
		if( rLine.BGM_STOP != 0 ){
			MgrGVBGM.Stop();
		}
		// Only the CANNON sound ID plays anything; other SE_ID values are ignored.
		if( rLine.SE_ID == (ushort)E_QUEST_SCENARIO_SE.CANNON ){
			MgrGVSE.Play( E_SE.BTL_CAN_M );
		}

		// 背景（指定がなければ前の行のまま）.
		if( rLine.BACK_TYPE != 0 ){
			// Only a line that names a background replaces it; a BACK_TYPE of 0 keeps the sprite
			// from the previous line.
			MgrWnd.FindDestroy( ID_SPR_BACK );
			MgrWnd.CreateSpr( new IWStillEventCGC( ID_SPR_BACK, (E_SYS_STILL_EVENT)rLine.BACK_ID, 0, 0, this ) );
		}
		// MakeEffect runs on every line, so a rain or sun effect lasts only while each line names
		// it.
		MakeEffect( (E_QUEST_SCENARIO_EFFECT)rLine.EFFECT_ID );

		// 人物（左・右）. 話していない側は暗くする.
		int		nPos = ( rLine.POS == 0 ) ? 0 : 1;
		// POS 0 makes the left figure the speaker and any other value makes the right one the
		// speaker; both sprites are rebuilt each line and the non-speaker is greyed.
		MakeChara( ID_SPR_CHARA_L, rLine.GetCharaID( 0 ), false, nPos == 0 );
		MakeChara( ID_SPR_CHARA_R, rLine.GetCharaID( 1 ), true, nPos == 1 );

		// 発言.
		string	strName	= string.Empty;
		// The name is taken from the speaker's side; with no name entry the label is empty.
		S_FIX_SCENARIONAME	rName = MgrGVFix.FindDataScenarioName( rLine.GetNameID( nPos ) );
		if( rName != null ){
			strName = rName.LABEL;
		}
		// When the speaker's side has no text, the other side's message is shown instead.
		string	strMsg = ( nPos == 0 ) ? rLine.MSG_L : rLine.MSG_R;
		if( string.IsNullOrEmpty( strMsg ) ){
			strMsg = ( nPos == 0 ) ? rLine.MSG_R : rLine.MSG_L;
		}

		MgrWnd.FindDestroy( ID_WND_MSG );
		// The message box is destroyed and created again on each line, and the name and text
		// labels are created as its children.
		WndBase	wdnMsg = MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_MSG, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, X_MSG, Y_MSG, W_MSG, H_MSG, this ) );
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_NAME, strName, DefsCol.MSG_NAME, X_NAME, Y_NAME, MgrSystem.FS_W16, wdnMsg ) );
		GVWndTextArea.CreateFunc( new InfoWndLbl( ID_LBL_MSG, Util.ReplaceMsg( strMsg ), DefsCol.UI, X_TEXT, Y_TEXT, MgrSystem.FS_W18, wdnMsg ) {
			PARAM = new GVWPTextArea( 44, -20 )
		} );
	}
	//------------------------------------------------------
	protected	void	MakeChara( int nID, int nCharaID, bool bRight, bool bSpeaker )
	{
		// The old sprite is removed first, so a figure ID of 0 leaves that side empty.
		MgrWnd.FindDestroy( nID );
		if( nCharaID == 0 )	return;
		// The right figure is flush with the window's right edge, and both stand on the top of the
		// message box. For example, a figure 400 high gets y = 440 - 400 = 40.
		int		x = bRight ? CalcWidth() - MgrGVAtlas.WidthOfficer( nCharaID ) : 0;
		int		y = Y_MSG - MgrGVAtlas.HeightOfficer( nCharaID );
		WndSprite	wdn = MgrWnd.CreateSpr( new IWOfficer( nID, nCharaID, x, y, this ) );
		if( wdn != null && !bSpeaker ){
			wdn.SetColor( Color.gray );
		}
	}
	//------------------------------------------------------
	protected	void	MakeEffect( E_QUEST_SCENARIO_EFFECT eEffect )
	{
		// FOG makes no effect window; it only greys the current background and does nothing when
		// there is none. Any other effect resets the background to white.
		MgrWnd.FindDestroy( ID_WND_EFFECT );
		WndBase	wdnBack = MgrWnd.Find( ID_SPR_BACK );
		if( wdnBack != null ){
			wdnBack.SetColor( eEffect == E_QUEST_SCENARIO_EFFECT.FOG ? Color.gray : Color.white );
		}
		GVWP2DEffect	rParam = null;
		switch( eEffect ){
		case E_QUEST_SCENARIO_EFFECT.RAIN:		rParam = new GVWP2DEffect( GVWP2DEffect.E_KIND.RAIN );		break;
		case E_QUEST_SCENARIO_EFFECT.SUNBAKED:	rParam = new GVWP2DEffect( GVWP2DEffect.E_KIND.SUNBAKED );	break;
		}
		if( rParam != null ){
			MgrWnd.CreateWindow<GVWnd2DEffect>( new InfoWnd( ID_WND_EFFECT, 0, 0, CalcWidth(), CalcHeight(), this ) { PARAM = rParam } );
		}
	}
	//------------------------------------------------------
	protected	void	NextLine()
	{
		// Clicks after the end are ignored.
		if( m_bFinish )	return;
		// The line is read before the index moves, so FADE_OUT belongs to the line being left;
		// when it is set, ShowLine runs after the fade-out completes.
		S_FIX_SCENARIO	rLine = ( m_nLine < m_arLine.Count ) ? m_arLine[m_nLine] : null;
		m_nLine++;
		if( rLine != null && rLine.FADE_OUT != 0 ){
			MgrScene.Inst.FADE.Out( 0f, 1f, InterfaceFade.DEFAULT_TIME, ShowLine );
			return;
		}
		ShowLine();
	}
	//------------------------------------------------------
	//	再生終了：回想なら回想へ、通常はクエストを既読にする（応答で次のシナリオか次のシーンへ進む）
	protected	void	Finish()
	{
		// The flag is set before any hand-off, so a second call from a click, skip or callback
		// does nothing.
		if( m_bFinish )	return;
		m_bFinish = true;

		// The checks run in order: a flashback is handed back, otherwise a known quest is marked
		// as read, and only with no quest does the scene move on directly.
		if( IsFlashBack() ){
			MgrGVFlashBack.FinishScenario();
			return;
		}
		if( m_rQuest != null ){
			MgrGVQuest.Inst.QuestReaded( m_rQuest );
			return;
		}
		MgrGVQuest.Inst.MoveToNextScene();
	}
	//------------------------------------------------------
	protected	bool	FUNC_BTN_LAYER( int _type, object _param )
	{
		// Other command types from the layer button are not handled.
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			NextLine();
			return true;
		}
		return false;
	}
	//------------------------------------------------------
	//	スキップ：回想は残りも含めて中断、通常はスキップしたことを付けて既読にする
	protected	bool	FUNC_BTN_SKIP( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			// A flashback skip sets the flag itself and calls ForceFinishScenario, so
			// FinishScenario is not called. A normal skip marks the quest as skipped and then goes
			// through Finish.
			if( m_bFinish )	return true;
			if( IsFlashBack() ){
				m_bFinish = true;
				MgrGVFlashBack.ForceFinishScenario();
				return true;
			}
			if( m_rQuest != null ){
				m_rQuest.SetSkip( 1 );
			}
			Finish();
			return true;
		}
		return false;
	}
}

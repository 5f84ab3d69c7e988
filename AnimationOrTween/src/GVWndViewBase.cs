/*
 * Builds the full-screen background layers behind each game view and the shared controls placed
 * over them. MakeView, MakeViewPort and MakeViewPier set m_eViewType, pick a still ID from the
 * player's fleet position, guild level or view type, create a back-layer sprite, and attach 2D
 * effect child windows chosen by the static GetEffectFromView overloads. MakeCommonFooter then
 * reads m_eViewType to decide whether a return button is needed and which footer variant to build,
 * so it must run after one of the MakeView methods. A per-frame timer in Update drives the tab
 * lock. PlayEventScenario hides the view behind a fade and then queues flashback scenarios.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 *	ビューベース
 */
public class GVWndViewBase : WndBase
{
	//---------------------------------------------------------------.
	// 定数
	//---------------------------------------------------------------.
	// ボタン
	protected const int	X_TAB_END	= 956;
	/// <summary>
	/// Tab buttons are laid out right to left from X_TAB_END in steps of W_TAB; see GetButtonX for
	/// the arithmetic.
	/// </summary>
	protected const int	W_TAB		= 142;
	protected const int	Y_TAB		= 65;
	/// <summary>
	/// Seconds a tab stays locked after LockTab; m_fTabLock also starts at this value, so tabs are
	/// locked for this long after the view is created.
	/// </summary>
	protected const float
		TAB_LOCK	= 0.7f;

	//---------------------------------------------------------------.
	// メンバ変数
	//---------------------------------------------------------------.
	protected int	ID_BTN_RETURN		= MgrWnd.GetNewWindowID();		/**< 戻る	*/

	/// <summary>
	/// Each of these IDs is taken from MgrWnd.GetNewWindowID() when the instance is built, so every
	/// view object carries its own set of port-part button IDs.
	/// </summary>
	protected int	ID_WND_BTN_MGR		= MgrWnd.GetNewWindowID();		/**< ミッション管理 */
	/// <summary>
	/// Finish callback and scenario list held between PlayEventScenario and FadeOutCB; both are
	/// cleared once the scenarios are queued.
	/// </summary>
	private MgrGVFlashBack.FinishCallBack		m_CB;
	private int[]					m_aQuestID;
	protected int					ID_BTN_BACKLOG  = MgrWnd.GetNewWindowID();		/**< 出来事管理 */
	protected int					ID_BTN_EVENTEXIT		= MgrWnd.GetNewWindowID();		/**< イベントたびを止める */
	protected int					ID_BTN_VILLAGE			= MgrWnd.GetNewWindowID();		/**< ビレッジ */
	protected int					ID_BTN_HELP				= MgrWnd.GetNewWindowID();		/**< ヘルプ */
	protected int					ID_WND_BTN_MGR_B		= MgrWnd.GetNewWindowID();		/**< ミッション管理ボタン */	
	//---------------------------------------------------------------.
	protected float					m_fTabLock		= TAB_LOCK;				/**< タブロック	*/
	protected int					m_nViewX;
	protected int					m_nViewY;
	protected int					m_nViewWidth;
	protected int					m_nViewHeight;
	protected E_NEXT				m_eNext;								/**< 次の方向	*/

	/// <summary>
	/// Tracks the last ShowPortParts/HidePortParts call and is exposed through PORT_MENU_VISBLE.
	/// </summary>
	protected bool					m_bPortViewVisible = true;

	//---------------------------------------------------------------.
	private E_VIEW_TYPE				m_eViewType;

	protected int					m_nFrontLayer;	// 前面配置可能レイヤー ..

	/// <summary>
	/// Duration passed to the footer slide tween in CreateFooter.
	/// </summary>
	public static float CUTIN_TIME = 0.55f;

	//---------------------------------------------------------------.
	/**
	 *	次の方向
	 */
	protected enum E_NEXT
	{
		RIGHT,
		LEFT,
	}

	/**
	 *	表示タイプ
	 */
	public enum E_VIEW_TYPE
	{
		/// <summary>
		/// IsMainView, IsNeedReturn and IsNeedComment switch on these values, so a new view type
		/// must be added to those switches where it should behave like a port, ruin or sea view.
		/// </summary>
		INVALID,
		TITLE,
		PORT,
		RUIN,
		SEA,
		MARKET,
		FLEET,
		REQUEST,
		CHARACTER,
		PIER,
		INVESTIGATE,
		DIG,
		ALBUM,
		ITEM,
		LOT,
		SHOP,
		FRIEND,
		BATTLE,
		INPUT_NAME,
		LOGIN,
		DEBUG_PRODUCT,
		DEBUG_SKILL,
		MENU,
		GUILD,
		BOX,
		MILLIONAIRE,
		SERIAL,
		PVP,
		HOMEBASE,
		LADDER,
		COMPETITION,
		UR_SCOUT,
		INVITE,
		INPUT_INVITE,

		// イベントビュー
		EVENT_PORT,
		EVENT_RUIN,
		EVENT_SEA,

		SEA3D,
		GUILD_BOSS,
		CATE_STORAGE,
	}

	/**
	 *	表示タイプ
	 */
	public E_VIEW_TYPE VIEW_TYPE					{ get { return m_eViewType; } }
	/// <summary>
	/// Set by derived views; this class only exposes it.
	/// </summary>
	public int FRONT_LAYER							{ get { return m_nFrontLayer; } }
	public bool PORT_MENU_VISBLE					{ get { return m_bPortViewVisible;	} }
	
	/**
	 *	初期化
	 */
	public void Start()
	{
		base.Start();
	}

	/**
	 *	タイマー更新
	 */
	public void Update()
	{
		// Runs the base window update before the tab-lock countdown.
		base.Update();

		// The countdown only runs while the lock is positive. Example: after LockTab the value is
		// 0.7; with 0.016 s frames it drops below zero after 44 frames and is then pinned at -0.7,
		// so later frames skip the decrement and IsTabLock stays false until LockTab is called
		// again.
		if ( m_fTabLock > 0.0f ){
			m_fTabLock -= MgrSystem.DeltaTime();
			if ( m_fTabLock < 0.0f ){	// フラグ解除	
				m_fTabLock = -TAB_LOCK;
			}
		}
	}

	/**
	 *	生成
	 */
	public override void OnCreate()
	{
		// 背景を透過させない
		SetColTransparent( false );

		// 終了ボタン
		RegCommand( ID_BTN_RETURN, new CmdTable( this.FUNC_BTN_RETURN ) );
		
		// 音量調整
		RegCommand( (int)E_USER_CTRL.WND_VOLUME_CONTROL,	new CmdTable( this.FUNC_WND_VOLUME_CTRL ) );
		
		// The return and volume commands are registered before base.OnCreate so they already exist
		// when the base creation logic runs.
		base.OnCreate();
	}

	/**
	 * フェードアウト完了後フラッシュバック再生
	 */
	private void FadeOutCB()
	{
		// The view is hidden in every case, even when there is nothing to play.
		Hide();
		// Both the callback and the quest list must be set; if either is missing, the fade only
		// hides the view.
		if (m_CB == null) return;
		if (m_aQuestID == null) return;
		// Scenarios are queued in array order, which is the playback order the caller asked for.
		foreach (int nQuestId in m_aQuestID) MgrGVFlashBack.AddPlayScenario(nQuestId);
		// The finish callback is set after queuing and before playback starts.
		MgrGVFlashBack.SetFinishCallback(m_CB);
		if (MgrGVFlashBack.IsActive())		MgrGVFlashBack.PlayScenario(true, true);
		// Clearing both fields means a later fade that ends in FadeOutCB will not replay or
		// re-queue these scenarios.
		m_CB		= null;
		m_aQuestID	= null;
	}

	/**
	 * イベントシナリオを再生
	 * @param aQuestID 再生するシナリオID　再生するシナリオの順序順
	 * @param CB 再生完了後に呼ぶコールバック
	 */
	public virtual void PlayEventScenario(int[] aQuestID, MgrGVFlashBack.FinishCallBack CB)
	{
		// Stored for FadeOutCB, which runs only when the fade-out completes.
		m_CB		= CB;
		m_aQuestID	= aQuestID;

		// プレイヤーステータスを隠す
		GVWndPlayerStatus wndStatus=MgrWnd.Find<GVWndPlayerStatus>( (int)E_USER_CTRL.WND_PLAYER_STATUS );
		// The player status window may not exist; it is hidden only when found.
		if(wndStatus!=null){
			wndStatus.Hide();
		}
		// FadeOutCB is the completion callback, so hiding the view and queuing scenarios happen
		// only after the fade has finished.
		MgrScene.Inst.FADE.Out( 0.0f, 1.0f, 0.25f, FadeOutCB );
	}
	//---------------------------------------------------------------.
	/**
	 *	メインビュー状態か判定.
	 */
	public bool IsMainView()
	{
		// The same six types also make IsNeedReturn return false and IsNeedComment return true.
		switch( m_eViewType ){
		case E_VIEW_TYPE.PORT:
		case E_VIEW_TYPE.RUIN:
		case E_VIEW_TYPE.SEA:
		case E_VIEW_TYPE.EVENT_PORT:
		case E_VIEW_TYPE.EVENT_RUIN:
		case E_VIEW_TYPE.EVENT_SEA:
			return true;
		}
		return false;
	}

	//---------------------------------------------------------------.
	/**
	 *	ビュー生成完了しているか.
	 */
	public virtual bool IsBuild()
	{
		// The flag comes from the base window and is set once OnCreate has run.
		return m_bCallOnCreate;
	}

	//===============================================================.
	// 港視点のパーツ.
	//===============================================================.
	/**
	 * 港用パーツの表示.
	 */
	public virtual void ShowPortParts()
	{
		// The flag is set first, so it reflects the request even when some of the windows below
		// are missing.
		m_bPortViewVisible = true;

		// This list must match the one in HidePortParts; the menu uses a fixed control ID, while
		// the others are this instance's own IDs.
		int[] anID = 
		{   
			(int)E_USER_CTRL.WND_MENU,
			ID_WND_BTN_MGR,
			ID_BTN_BACKLOG,
			ID_BTN_HELP,
			ID_BTN_EVENTEXIT,
			ID_BTN_VILLAGE,
			ID_WND_BTN_MGR_B, 
		};

		// IDs with no live window are skipped, so calling this before the parts are created does
		// nothing beyond setting the flag.
		foreach( int nID in anID ){
			WndBase wnd=MgrWnd.Find( nID );
			if( wnd!=null ){
				wnd.Show();
			}
		}

	}
	/**
	 * 港用パーツの非表示.
	 */
	public virtual void HidePortParts()
	{
		m_bPortViewVisible = false;
		int[] anID = 
		{   
			(int)E_USER_CTRL.WND_MENU,
			ID_WND_BTN_MGR,
			ID_BTN_BACKLOG,
			ID_BTN_HELP,
			ID_BTN_EVENTEXIT,
			ID_BTN_VILLAGE, 
			ID_WND_BTN_MGR_B,
		};


		// Missing windows are skipped as in ShowPortParts.
		foreach( int nID in anID ){
			WndBase wnd=MgrWnd.Find( nID );
			if( wnd!=null ){
				wnd.Hide();
				// Besides hiding each part, any selection held by its child windows is also
				// cleared.
				wnd.DestroySelectFromChild();
			}
		}
	}

	/**
	 * バイタル次回寄港の更新.
	 */
	public virtual void RefreshByVitalCharge()
	{
	}

	/**
	 * ディグポイント次回寄港の更新.
	 */
	public virtual void RefreshByDigPointCharge()
	{
	}
	//---------------------------------------------------------------.
	// static 関数
	//---------------------------------------------------------------.
	/**
	 *	幅
	 */
	public static int CalcWidth()
	{
		// Fixed view size in pixels, used for full-size backgrounds and for centre-relative effect
		// offsets in GetEffectPos.
		return 960;
	}

	/**
	 *	高さ
	 */
	public static int CalcHeight()
	{
		return 600;
	}

    public static int PortCultureToStillCulture( int nCulture )
    {
		// Converts a culture-area value into the base still ID that GetCultureStillID returns.
		// MakeViewPort then adds the development level minus one to that ID to get an
		// E_SYS_VIEW_CULTURE value. Example: an area that maps to 7, shown at level 3, gives
		// culture value 9.
		E_CULTURE_CULTURE_AREA nCultArea = (E_CULTURE_CULTURE_AREA)nCulture;
        if (nCultArea == E_CULTURE_CULTURE_AREA.NEDERLAND ||
			nCultArea == E_CULTURE_CULTURE_AREA.NORTHERN_FRANCE ||
			nCultArea == E_CULTURE_CULTURE_AREA.IBERIA ||
			nCultArea == E_CULTURE_CULTURE_AREA.BALKANS )
        {
            // Both this group and SOUTHERN_FRANCE map to the same base ID 1.
            return 1;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.SOUTHERN_FRANCE)
        {
            return 1;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.NORTHERN_EUROPE ||
			nCultArea == E_CULTURE_CULTURE_AREA.GERMANY ||
            nCultArea == E_CULTURE_CULTURE_AREA.BRITISH_ISLES)
        {
            return 7;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.EAST_EUROPE ||
            nCultArea == E_CULTURE_CULTURE_AREA.RUSSIA)
        {
            return 34;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.NORTH_AFRICA)
        {
            return 4;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.WEST_AFRICA ||
            nCultArea == E_CULTURE_CULTURE_AREA.EAST_AFRICA ||
            nCultArea == E_CULTURE_CULTURE_AREA.SOUTH_AFRICA ||
            nCultArea == E_CULTURE_CULTURE_AREA.MIDDLE_AFRICA)
        {
            return 10;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.MIDDLE_EAST)
        {
            return 13;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.TURKY ||
            nCultArea == E_CULTURE_CULTURE_AREA.MIDDLE_ASIA)
        {
            return 16;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.SOUTH_INDIA ||
            nCultArea == E_CULTURE_CULTURE_AREA.NORTH_INDIA ||
            nCultArea == E_CULTURE_CULTURE_AREA.INDIAN_OCEAN)
        {
            return 19;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.SOUTH_CHINA ||
            nCultArea == E_CULTURE_CULTURE_AREA.NORTH_CHINA)
        {
            return 22;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.KOREA)
        {
            return 49;
        }
		if (nCultArea == E_CULTURE_CULTURE_AREA.TAIWAN)
		{
			return 46;
		}
        if (nCultArea == E_CULTURE_CULTURE_AREA.INDOCHINA ||
            nCultArea == E_CULTURE_CULTURE_AREA.SOUTHEAST_ASIA ||
            nCultArea == E_CULTURE_CULTURE_AREA.OCEANIA)
        {
            return 25;
        }
		if (nCultArea == E_CULTURE_CULTURE_AREA.MONGOLIA_UIGHR)
		{
			return 43;
		}
        if (nCultArea == E_CULTURE_CULTURE_AREA.JAPAN)
        {
            return 28;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.MIDDLE_AMERICA ||
            nCultArea == E_CULTURE_CULTURE_AREA.CARIBBEAN_SEA ||
            nCultArea == E_CULTURE_CULTURE_AREA.EAST_LATIN_AMERICA ||
            nCultArea == E_CULTURE_CULTURE_AREA.WEST_LATIN_AMERICA ||
            nCultArea == E_CULTURE_CULTURE_AREA.ATLANTIC_OCEAN )
        {
            return 31;
        }
        if (nCultArea == E_CULTURE_CULTURE_AREA.NORTH_AMERICA)
        {
            return 37;
        }
        // Any area not listed is logged and falls back to 1, the same ID as the first group.
        Debug.LogError("文化圏指定なし" + nCulture);
        return 1;
    }

    /** 都であるかチェック */
    public static bool IsCapital(int nPortID)
    {
        // A point missing from fixed data is never treated as a capital.
        S_FIX_POINT pointFix = MgrGVFix.FindDataPoint(nPortID);
        if (pointFix == null)
        {
            return false;
        }
        // These five base IDs are the same ones mapped in GetCapitalStillID and GetPalaceStillID;
        // all three lists must change together.
        switch (pointFix.POINT_BASE_ID)
        {
            case 7:
            case 10:
            case 1:
            case 3:
            case 29:
                return true;
        }
        return false;
    }

	/**
	 *	演出しやすさのためにレイヤー独立.
	 */
	public static E_EFFECT GetEffectFromView( E_SYS_VIEW_CAPITAL _cap )
	{
		// The three overloads map each kind of still to its ambient stage effect; any still not
		// listed returns INVALID, and callers skip creating effects for INVALID.
		switch( _cap ){
		case E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_TOLEDO:
		case E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_PARIS:
			return E_EFFECT.STAGE_SHINE;
			
		case E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_LISBON:
		case E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_LONDON:
		case E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_AMSTERDAM:
			return E_EFFECT.STAGE_SHINE2;
		}
		return E_EFFECT.INVALID;
	}
	/**
	 *	演出しやすさのためにレイヤー独立.
	 */
	public static E_EFFECT GetEffectFromView( E_SYS_VIEW_CULTURE _cult )
	{
		// Callers pass the culture base ID plus development level minus one, so each area has
		// three consecutive entries (_01 to _03).
		switch( _cult ){
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AFRICA_01:		// 北アフリカ
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AFRICA_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AFRICA_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_NORTHERN_01:		// 八角海
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_S_AFRICA_01:		// 中央アフリカ、南アフリカ、東アフリカ
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_S_AFRICA_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_S_AFRICA_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_01:		// 中央アジア
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_JAPAN_01:			// 日本
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_JAPAN_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_JAPAN_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_E_EUROPE_01:		// 東ヨーロッパ
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_E_EUROPE_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_E_EUROPE_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_EAST_01:	// 中央アジア東部
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_EAST_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_EAST_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_TAIWAN_01:			// 台湾
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_TAIWAN_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_TAIWAN_03:
			return E_EFFECT.STAGE_SHINE;

		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_EUROPE_01:			// ヨーロッパ
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_EUROPE_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_EUROPE_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_NORTHERN_02:		// 北海
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_NORTHERN_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_MID_EAST_01:		// 中東
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_MID_EAST_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_MID_EAST_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_INDIA_01:			// インド
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_INDIA_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_INDIA_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_LATIN_01:			// ラテンアメリカ
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_LATIN_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_LATIN_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AMERICA_01:		// 北アメリカ
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AMERICA_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AMERICA_03:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_KOREA_01:			// 朝鮮
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_KOREA_02:
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_KOREA_03:
			return E_EFFECT.STAGE_SHINE2;
		}
		return E_EFFECT.INVALID;
	}
	/**
	 *	演出しやすさのためにレイヤー独立.
	 */
	public static E_EFFECT GetEffectFromView( E_SYS_VIEW_FACILITY _facl )
	{
		// SEA gives STAGE_SHINE2, which is the bubble effect MakeViewPort adds for open sea, and
		// CAPTAIN_ROOM2 and PIER cover both outcomes of MakeViewPier.
		switch( _facl ){
		case E_SYS_VIEW_FACILITY.RUIN:
		case E_SYS_VIEW_FACILITY.PLAZA_EUROPE:
		case E_SYS_VIEW_FACILITY.MARKET_EUROPE:
		case E_SYS_VIEW_FACILITY.DOCK:
		case E_SYS_VIEW_FACILITY.LAND:
			return E_EFFECT.STAGE_SHINE;

		case E_SYS_VIEW_FACILITY.MARKET_JAPAN:
		case E_SYS_VIEW_FACILITY.MARKET_EASTASIA:
		case E_SYS_VIEW_FACILITY.PIER:
		case E_SYS_VIEW_FACILITY.SEA:
		case E_SYS_VIEW_FACILITY.MARKET_AFRICA:
			return E_EFFECT.STAGE_SHINE2;

		case E_SYS_VIEW_FACILITY.ROYAL_LISBON:
		case E_SYS_VIEW_FACILITY.ROYAL_TOLEDO:
		case E_SYS_VIEW_FACILITY.ROYAL_LONDON:
		case E_SYS_VIEW_FACILITY.ROYAL_PALIS:
		case E_SYS_VIEW_FACILITY.CAPTAIN_ROOM1:
		case E_SYS_VIEW_FACILITY.CAPTAIN_ROOM2:
		case E_SYS_VIEW_FACILITY.CAPTAIN_ROOM3:
			return E_EFFECT.STAGE_SHINE3;

		case E_SYS_VIEW_FACILITY.ROYAL_AMSTERDAM:
		case E_SYS_VIEW_FACILITY.BAR_EUROPE:
		case E_SYS_VIEW_FACILITY.BAR_EASTASIA:
			return E_EFFECT.STAGE_GLOW;
		case E_SYS_VIEW_FACILITY.SUMMER_BEACH:
			return E_EFFECT.FACILITY044;
		}
		return E_EFFECT.INVALID;
	}

	/**
	 *	タブ生成ヘルパ
	 */
	protected GVWndComBtn CreateTab( int[] arID, string[] arLabel, int i )
	{
		// Returns null, creating nothing, when either array is missing.
		if ( ( null == arID ) || ( null == arLabel ) )
		{
			return null;
		}
		// An index outside either array also returns null, so both arrays must have an entry for
		// i.
		if ( ( arID.Length <= i ) || ( arLabel.Length <= i ) )
		{
			return null;
		}
		// The index is reversed so the last tab sits next to the return button and tab 0 is
		// leftmost. Example: 3 tabs, i = 0 gives button index 2, and GetButtonX(3) = 956 - 4*142 =
		// 388; i = 2 gives GetButtonX(1) = 672, just left of the return button at 814.
		int iButtonIndex = arID.Length - i - 1;
		int iX = CalcButtonPositionX( 1 + iButtonIndex );
		// An existing window with the same ID is destroyed first, so rebuilding tabs replaces them
		// instead of stacking duplicates.
		MgrWnd.FindDestroy( arID[ i ] );
		string strLabel = arLabel[ i ];
		InfoWnd info = new InfoWnd( arID[ i ], iX, Y_TAB, 0, 0, this );
		info.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_CIR, strLabel, GVWPComBtnFlex.E_SIZE.SP );
		GVWndComBtn Btn = GVWndComBtn.CreateFunc( info );
		// The button's collision area is enlarged vertically by half, making the tab easier to hit
		// than it looks.
		Btn.ExpandColSize( 1.0f, 1.5f );
		return Btn;
	}

	/**
	 *	ビュー生成
	 */
	protected WndBase MakeView( E_VIEW_TYPE _type, Rect _rc )
	{
		// The view type is recorded before anything else, so IsMainView, IsNeedReturn and
		// MakeCommonFooter reflect this call.
		m_eViewType = _type;
		int nStillID = 0;
		// The fleet's current point picks regional variants for market and request views; if it is
		// not found, the European default is kept.
		S_FIX_POINT pointFix = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
		switch( _type ){
		case E_VIEW_TYPE.TITLE:
			nStillID = (int)E_SYS_VIEW_FACILITY.TITLE;
			break;
		case E_VIEW_TYPE.MARKET:
			nStillID = (int)E_SYS_VIEW_FACILITY.MARKET_EUROPE;
            if (pointFix != null)
            {
                // These tests are not exclusive: each one overwrites the previous result, so the
                // last matching test wins.
                if( pointFix.IsAfrica() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.MARKET_AFRICA;
                }
                if( pointFix.IsIndia() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.MARKET_ASIA;
                }
                if( pointFix.IsSEAsia() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.MARKET_SE_ASIA;
                }
                if( pointFix.IsChina() || pointFix.IsTaiwan() || pointFix.IsKorea() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.MARKET_EASTASIA;
                }
                if( pointFix.IsJapan() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.MARKET_JAPAN;
                }
            }
			break;
		case E_VIEW_TYPE.FLEET:
			nStillID = (int)E_SYS_VIEW_FACILITY.DOCK;
			break;
		case E_VIEW_TYPE.REQUEST:
			nStillID = (int)E_SYS_VIEW_FACILITY.PLAZA_EUROPE;
            // The same last-match-wins order applies to the plaza still, and both IsIslam and
            // IsIndia map to PLAZA_ISLAM.
            if (pointFix != null)
            {
                if( pointFix.IsIslam() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.PLAZA_ISLAM;
                }
                if( pointFix.IsIndia() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.PLAZA_ISLAM;
                }
                if( pointFix.IsSEAsia() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.PLAZA_NANBAN;
                }
                if( pointFix.IsChina() || pointFix.IsTaiwan() || pointFix.IsKorea() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.PLAZA_CHINA;
                }
                if( pointFix.IsJapan() ){
                    nStillID = (int)E_SYS_VIEW_FACILITY.PLAZA_JAPAN;
                }
            }
			break;
		case E_VIEW_TYPE.CHARACTER:
			nStillID = (int)E_SYS_VIEW_FACILITY.ROYAL_PALIS;
			break;
		case E_VIEW_TYPE.PIER:
			nStillID = (int)E_SYS_VIEW_FACILITY.PIER;
			break;
		case E_VIEW_TYPE.INVESTIGATE:
			nStillID = (int)E_SYS_VIEW_FACILITY.RUIN;
			break;
		case E_VIEW_TYPE.DIG:
			nStillID = (int)E_SYS_VIEW_FACILITY.CAPTAIN_ROOM1;
			break;
		case E_VIEW_TYPE.ALBUM:
		case E_VIEW_TYPE.ITEM:
		case E_VIEW_TYPE.LOT:
		case E_VIEW_TYPE.SHOP:
		case E_VIEW_TYPE.FRIEND:
		case E_VIEW_TYPE.BATTLE:
		case E_VIEW_TYPE.SERIAL:
		case E_VIEW_TYPE.INVITE:
			nStillID = (int)E_SYS_VIEW_FACILITY.CAPTAIN_ROOM2;
			break;
		case E_VIEW_TYPE.INPUT_NAME:
		case E_VIEW_TYPE.INPUT_INVITE:
			nStillID = (int)E_SYS_VIEW_FACILITY.CAPTAIN_ROOM3;
			break;
		case E_VIEW_TYPE.DEBUG_PRODUCT:
		case E_VIEW_TYPE.DEBUG_SKILL:
			nStillID = (int)E_SYS_VIEW_FACILITY.ROYAL_PALIS;
			break;
		case E_VIEW_TYPE.LOGIN:
			nStillID = (int)E_SYS_VIEW_FACILITY.INVALID;
			break;
		case E_VIEW_TYPE.GUILD:
			// Guild bands by level are below 20, 20 to 39, 40 to 59, and 60 and up. Example: level
			// 45 selects GUILD_LARGE.
			int nLevel = MgrGVPlayer.GUILD.LEVEL;
			if ( nLevel < 20 ){
				nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_SMALL;
			}
			else if ( ( 20 <= nLevel ) && ( nLevel < 40 ) ){
				nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_MIDIUM;
			}
			else if ( ( 40 <= nLevel ) && ( nLevel < 60 ) ){
				nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_LARGE;
			}
			else if ( ( 60 <= nLevel ) ){
				nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_HUGE;
			}
			break;
		case E_VIEW_TYPE.BOX:
			nStillID = (int)E_SYS_VIEW_FACILITY.BAR_EUROPE;
			break;
		case E_VIEW_TYPE.MILLIONAIRE:
			nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_LARGE;
			break;
		case E_VIEW_TYPE.PVP:
			nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_LARGE;
			break;
		case E_VIEW_TYPE.HOMEBASE:
			nStillID = (int)E_SYS_VIEW_FACILITY.ROYAL_TOLEDO;
			break;
		case E_VIEW_TYPE.LADDER:
			nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_HUGE;
			break;
		case E_VIEW_TYPE.COMPETITION:
			nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_LARGE;
			break;
		case E_VIEW_TYPE.UR_SCOUT:
			nStillID = (int)E_SYS_VIEW_FACILITY.GUILD_HUGE;
			break;
		case E_VIEW_TYPE.GUILD_BOSS:
			nStillID = (int)E_SYS_VIEW_FACILITY.BAR_WEST_AFRICA;
			break;
		case E_VIEW_TYPE.CATE_STORAGE:
			nStillID = (int)E_SYS_VIEW_FACILITY.ROYAL_TOLEDO;
			break;

		// Types with no case here, such as PORT, SEA, MENU or the event views, log an error and
		// keep still ID 0.
		default:
			Debug.LogError( "Invalid case .. " + _type );
			break;
		}

		// The background is created on the back layer whatever the still ID is, including INVALID
		// for LOGIN.
		WndSprite wsBG		= MgrWnd.CreateSpr( new IWViewFacilitySpr( nStillID, (int)_rc.xMin, (int)_rc.yMin, (int)_rc.width, (int)_rc.height, this ){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );
		// The effect depends only on the still, so different view types that share a still also
		// share its effect.
		E_EFFECT effFacl	= GetEffectFromView( (E_SYS_VIEW_FACILITY)nStillID );
		// Effects are added only when the still is real and has an effect mapped.
		if ( ( nStillID != (int)E_SYS_VIEW_FACILITY.INVALID ) && ( effFacl != E_EFFECT.INVALID ) )
		{
			// GetEffectPos returns at least one position, (0, 0) for stills without a table, so
			// every qualifying still gets at least one effect child.
			List<Vector2> aposChip	= GetEffectPos( (E_SYS_VIEW_FACILITY)nStillID );
			if ( 0 != aposChip.Count )
			{
				foreach ( Vector2 posChip in aposChip )
				{
					// ステージ : 泡生成
					InfoWnd infoEff = new InfoWndC( MgrWnd.GetNewWindowID(), (int)posChip.x, (int)posChip.y, 0, 0, wsBG );
					infoEff.PARAM			= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, effFacl, 0f, 0f );
					// As SLAVE children of the background, the effects are attached to wsBG rather
					// than to the view.
					infoEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE;
					MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
				}
			}
		}
		return wsBG;
	}

	/**
	 *	港ビュー生成
	 */
	protected WndBase MakeViewPort( Rect _rc )
	{
		// Unlike MakeView, this method sets m_eViewType separately in each branch, from the point
		// kind or from whether the point exists.
		int nPointID				= MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT pointFix		= MgrGVFix.FindDataPoint( nPointID );
		WndSprite wsBG				= null;
		E_EFFECT effFacl			= E_EFFECT.INVALID;
		// IDs above 10000 are handled as event points and always return from this branch.
		if ( nPointID > 10000 )
		{
			// イベントポイントならイベントビューをいれる
			int nStillID = 10;
			// Defaults used when no event type matches; trade events override the level with the
			// port base's development level.
			int nCultureLevel = 3;
			// イベント種別ごとのスチル
			if ( MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent() ){
				nStillID = GetCultureStillID( nPointID );
			}
			else if ( MgrGVPlayer.EVENT_LIST.IsTradeEvent() )
			{
				// A trade event without a matching player port base keeps level 3.
				S_INFO_POINT_BASE pointBase = MgrGVPlayer.POINT_BASE_LIST.FindFromBase( pointFix.POINT_BASE_ID );
				if ( null != pointBase ){
					nCultureLevel = pointBase.GetDevLevel();
				}
				nStillID = GetCultureStillID( nPointID );
			}else if( MgrGVPlayer.EVENT_LIST.IsDigEvent() || MgrGVPlayer.EVENT_LIST.IsCateEvent() ){
				// For dig and cate events, trade-post points (kind 1) get a culture still and kind
				// 2 points get the ruin still.
				switch( pointFix.KIND ){
				case  1: nStillID = GetCultureStillID( nPointID );break;
				case  2: nStillID = (int)E_SYS_VIEW_FACILITY.RUIN;break;
				default:Debug.LogError( "no case error." );break;
				}
			}else{
				Debug.LogError( "no event type error." );
			}

			// Only kinds 1 and 2 produce a sprite. For any other kind wsBG stays null, the view
			// type is unchanged, and null is returned.
			switch ( pointFix.KIND ){
			case  1:
				m_eViewType = E_VIEW_TYPE.EVENT_PORT;
				wsBG = MgrWnd.CreateSpr( new IWViewCultureSpr( nStillID, nCultureLevel, (int)_rc.xMin, (int)_rc.yMin, (int)_rc.width, (int)_rc.height, this ){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );
				// The culture enum is indexed by base still plus level minus one, the same scheme
				// used for regular ports below.
				effFacl = GetEffectFromView( (E_SYS_VIEW_CULTURE)( nStillID + nCultureLevel - 1 ) );
				if ( ( null != wsBG ) && ( effFacl != E_EFFECT.INVALID ) )
				{
					// ステージ : 泡生成
					InfoWnd infoEff			= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wsBG );
					infoEff.PARAM			= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, effFacl, 0f, 0f );
					infoEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE;
					MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
					// Besides the stage effect, some culture stills also get a dedicated
					// brightness effect; see CreateEffectOceanBright.
					CreateEffectOceanBright( wsBG, (E_SYS_VIEW_CULTURE)( nStillID+nCultureLevel-1 ));
				}
				break;
			case  2:
				m_eViewType = E_VIEW_TYPE.EVENT_RUIN;
				wsBG = MgrWnd.CreateSpr( new IWViewFacilitySpr( nStillID, (int)_rc.xMin, (int)_rc.yMin, (int)_rc.width, (int)_rc.height, this ){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );
				break;
			// For kind 2, effFacl stays INVALID, so the ruin sprite gets no effect child.
			default:Debug.LogError( "no case error." );break;
			}
			if (( null != wsBG ) && ( effFacl != E_EFFECT.INVALID ))
			{
				// ステージ : 光生成
				InfoWnd infoEff				= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wsBG );
				infoEff.PARAM				= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, effFacl, 0f, 0f );
				infoEff.CHILD_TYPE			= InfoWnd.E_CHILD_TYPE.SLAVE;
				MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
			}
			return wsBG;
		}
		else
		if ( null == pointFix ){
			// A non-event point missing from fixed data is treated as open sea.
			m_eViewType = E_VIEW_TYPE.SEA;
			int nStillID = (int)E_SYS_VIEW_FACILITY.SEA;
			wsBG		= MgrWnd.CreateSpr( new IWViewFacilitySpr( nStillID, (int)_rc.xMin, (int)_rc.yMin, (int)_rc.width, (int)_rc.height, this ){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );
			// Sea always gets two effects: the mapped stage effect and a fixed FACILITY034 effect,
			// both centred at (0, 0) on the background.
			effFacl		= GetEffectFromView( (E_SYS_VIEW_FACILITY)nStillID );
			
			// ステージ : 泡生成
			InfoWnd infoEff					= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wsBG );
			infoEff.PARAM					= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, effFacl, 0f, 0f );
			infoEff.CHILD_TYPE				= InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff);

			// エフェクト : 光生成
			InfoWnd infoEff2				= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wsBG );
			infoEff2.PARAM					= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FACILITY034, 0f, 0f );
			infoEff2.CHILD_TYPE				= InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff2);

			return wsBG;
		}
		else
		switch ( pointFix.KIND ){
		case  1:{
				m_eViewType = E_VIEW_TYPE.PORT;
				// Capitals use the capital sprite and capital effect tables. Other trade posts use
				// the culture still, with the level taken from the player's port base, or 1 when
				// no base is found.
				if ( IsCapital( nPointID ) )
				{
					int nStillID = GetCapitalStillID( nPointID );
					wsBG		= MgrWnd.CreateSpr( new IWViewCaptialSpr( nStillID, (int)_rc.xMin, (int)_rc.yMin, (int)_rc.width, (int)_rc.height, this ){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );
					effFacl		= GetEffectFromView( (E_SYS_VIEW_CAPITAL)nStillID );
					CreateEffectOceanBright( wsBG,(E_SYS_VIEW_CAPITAL)nStillID );
				}else {
					int nCultureLevel = 1;
					S_INFO_POINT_BASE pointBase = MgrGVPlayer.POINT_BASE_LIST.FindFromBase( pointFix.POINT_BASE_ID );
					if ( null != pointBase ){
						nCultureLevel = pointBase.GetDevLevel();
					}
					int nStillID = GetCultureStillID( nPointID );
					wsBG		= MgrWnd.CreateSpr( new IWViewCultureSpr( nStillID, nCultureLevel, (int)_rc.xMin, (int)_rc.yMin, (int)_rc.width, (int)_rc.height, this ){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );
					// Example: a port whose area maps to base 22, at development level 2, looks up
					// culture value 23.
					effFacl		= GetEffectFromView( (E_SYS_VIEW_CULTURE)( nStillID + nCultureLevel - 1 ) );

					// emittion bubble create ..
					CreateEffectOceanBright( wsBG, (E_SYS_VIEW_CULTURE)( nStillID+nCultureLevel-1 ));
				}
			};break;
		// Kinds 2 and 6 both show the ruin facility still.
		case  2:
		case  6:{
			m_eViewType = E_VIEW_TYPE.RUIN;
			{
				int nStillID = (int)E_SYS_VIEW_FACILITY.RUIN;
				wsBG		= MgrWnd.CreateSpr( new IWViewFacilitySpr( nStillID, (int)_rc.xMin, (int)_rc.yMin, (int)_rc.width, (int)_rc.height, this ){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );
				effFacl		= GetEffectFromView( (E_SYS_VIEW_FACILITY)nStillID );
			}
			};break;
		// Unknown kinds return null before any sprite is made, leaving the previous view type in
		// place.
		default:return null;
		}
		// One stage effect is added for port and ruin views when both a sprite and a mapped effect
		// exist.
		if ( ( null != wsBG ) && ( effFacl != E_EFFECT.INVALID ) )
		{
			// エフェクト生成
			InfoWnd infoEff			= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wsBG );
			infoEff.PARAM			= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, effFacl, 0f, 0f );
			infoEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
		}
		return wsBG;
	}

	/**
	 *	港用岸壁ビュー生成
	 */
	protected WndBase MakeViewPier( Rect _rc )
	{
		int nStillID = 0;
		// At sea or at a ruin there is no pier, so the captain room still is used instead.
		if ( MgrGVPlayer.FLEET.IsFleetOnTheSea() || MgrGVPlayer.FLEET.IsFleetOnTheRuin() ){
			nStillID = (int)E_SYS_VIEW_FACILITY.CAPTAIN_ROOM2;
		}else{
			nStillID = (int)E_SYS_VIEW_FACILITY.PIER;
		}

		m_eViewType	= E_VIEW_TYPE.PIER;
		WndSprite wsBG = MgrWnd.CreateSpr( new IWViewFacilitySpr( nStillID, (int)_rc.xMin, (int)_rc.yMin, (int)_rc.width, (int)_rc.height, this ){LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );

		if ( nStillID != (int)E_SYS_VIEW_FACILITY.INVALID ){
			// GetEffectPos gives (0, 0) for both possible stills, so one effect child is created
			// at the centre.
			List<Vector2> aposChip	= GetEffectPos( (E_SYS_VIEW_FACILITY)nStillID );
			if ( 0 != aposChip.Count ){
				foreach ( Vector2 posChip in aposChip ){
					// ステージ : 泡生成
					InfoWnd infoEff = new InfoWndC( MgrWnd.GetNewWindowID(), (int)posChip.x, (int)posChip.y, 0, 0, wsBG );
					infoEff.PARAM			= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, GetEffectFromView( (E_SYS_VIEW_FACILITY)nStillID ), 0f, 0f );
					infoEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE;
					MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
				}
			}
		}
		return wsBG;
	}


	protected int GetBarStillID(){
		int nStillID	= (int)E_SYS_VIEW_FACILITY.PLAZA_EUROPE;
		return nStillID;
	}

	/**
	 *	現在の港の宮殿スチルIDを取得する
	 */
	protected int GetPalaceStillID()
	{
		// Paris is the default when the point is missing or its base ID is not one of the five
		// capitals.
		int nStillID		= (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_PARIS;
		int nPointID		= MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT pointFix = MgrGVFix.FindDataPoint( nPointID );
		if ( null == pointFix )
		{
			return nStillID;
		}
		// Same base-ID-to-capital table as GetCapitalStillID, but with Paris as the fallback
		// instead of 0.
		switch( pointFix.POINT_BASE_ID ){
		case 1:		nStillID = (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_PARIS;		break;
		case 3:		nStillID = (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_AMSTERDAM;	break;
		case 10:	nStillID = (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_LONDON;		break;
		case 7:		nStillID = (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_TOLEDO;		break;
		case 29:	nStillID = (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_LISBON;		break;
		}
		return nStillID;
	}

	protected void CreateEffectOceanBright( WndBase _wnd, E_SYS_VIEW_CAPITAL _cap ){
		// Only London and Amsterdam have an extra brightness effect; other capitals add nothing.
		E_EFFECT eBright = E_EFFECT.INVALID;
		switch( _cap ){
		case E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_LONDON:
			eBright = E_EFFECT.CAPITAL003; break;
		case E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_AMSTERDAM:
			eBright = E_EFFECT.CAPITAL005; break;
		}
		if ( E_EFFECT.INVALID != eBright )
		{
			// ビュー演出用..
			InfoWnd infoEff			= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, _wnd );
			infoEff.PARAM			= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, eBright, 0f, 0f );
			infoEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
		}
	}

	protected void CreateEffectOceanBright( WndBase _wnd, E_SYS_VIEW_CULTURE _cult )
	{
		// Culture values not listed here, such as EUROPE_01 or the India and Latin variants, add
		// no brightness effect.
		E_EFFECT eBright = E_EFFECT.INVALID;
		switch( _cult ){
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_EUROPE_02:
			eBright = E_EFFECT.CULTURE002; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_EUROPE_03:
			eBright = E_EFFECT.CULTURE003; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AFRICA_01:
			eBright = E_EFFECT.CULTURE004; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AFRICA_02:
			eBright = E_EFFECT.CULTURE005; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_N_AFRICA_03:
			eBright = E_EFFECT.CULTURE006; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_NORTHERN_01:
			eBright = E_EFFECT.CULTURE007; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_NORTHERN_02:
			eBright = E_EFFECT.CULTURE008; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_NORTHERN_03:
			eBright = E_EFFECT.CULTURE009; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_S_AFRICA_01:
			eBright = E_EFFECT.CULTURE010; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_S_AFRICA_02:
			eBright = E_EFFECT.CULTURE011; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_S_AFRICA_03:
			eBright = E_EFFECT.CULTURE012; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_E_EUROPE_01:
			eBright = E_EFFECT.CULTURE034; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_E_EUROPE_02:
			eBright = E_EFFECT.CULTURE035; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_E_EUROPE_03:
			eBright = E_EFFECT.CULTURE036; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_EAST_01:
			eBright = E_EFFECT.CULTURE043; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_EAST_02:
			eBright = E_EFFECT.CULTURE044; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_CENT_ASIA_EAST_03:
			eBright = E_EFFECT.CULTURE045; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_TAIWAN_01:
			eBright = E_EFFECT.CULTURE046; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_TAIWAN_02:
			eBright = E_EFFECT.CULTURE047; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_TAIWAN_03:
			eBright = E_EFFECT.CULTURE048; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_KOREA_01:
			eBright = E_EFFECT.CULTURE049; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_KOREA_02:
			eBright = E_EFFECT.CULTURE050; break;
		case E_SYS_VIEW_CULTURE.VIEW_CULTURE_KOREA_03:
			eBright = E_EFFECT.CULTURE051; break;
		}
		
		if ( E_EFFECT.INVALID != eBright )
		{
			// ビュー演出用..
			InfoWnd infoEff			= new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, _wnd );
			infoEff.PARAM			= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, eBright, 0f, 0f );
			infoEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
		}
	}

	protected List<Vector2> GetEffectPos( E_SYS_VIEW_FACILITY _facl )
	{
		// Positions are offsets from the centre of the 960x600 view. Example: 104 - 480 = -376 and
		// 503 - 300 = 203 gives (-376, 203).
		List<Vector2> aposChip = new List<Vector2>();
		switch ( _facl ){
		case E_SYS_VIEW_FACILITY.ROYAL_AMSTERDAM:	// 港ビュー[アムステルダム/王家]
			aposChip.Add( new Vector2( 104 - CalcWidth()/2,  503 - CalcHeight()/2 ) );// 旗の位置から
			break;
		case E_SYS_VIEW_FACILITY.BAR_EUROPE:	// 港ビュー[ヨーロッパ/酒場]
			aposChip.Add( new Vector2( 783 - CalcWidth()/2,  169 - CalcHeight()/2 ) );// 旗の位置から
			aposChip.Add( new Vector2( 673 - CalcWidth()/2,  499 - CalcHeight()/2 ) );// 背景オブジェ付近
			break;
		case E_SYS_VIEW_FACILITY.BAR_EASTASIA:	// 港ビュー[東亜/酒場]
			aposChip.Add( new Vector2( 541 - CalcWidth()/2,  264 - CalcHeight()/2 ) );// 背景オブジェ付近
			break;
		// Stills without a table get one centred position, so the returned list is never empty.
		default:
			aposChip.Add(new Vector2(0, 0));
			break;
		}
		return aposChip;
	}

	protected WndBase ChangeBackgroundImage( WndBase wndBG, int nStillID )
	{
		// A null background returns null without creating a replacement.
		if ( null == wndBG )
		{
			return null;
		}
		// The ID is read before the window is destroyed, and the new sprite is created with a
		// fresh ID, so callers must switch to the returned window.
		int nBGWndId = wndBG.ID;
		MgrWnd.FindDestroy(nBGWndId);

		// The replacement always fills the full view from (0, 0), whatever the old background's
		// rectangle was. It uses the facility sprite type and leaves m_eViewType unchanged.
		WndSprite wsBG		= MgrWnd.CreateSpr( new IWViewFacilitySpr( nStillID, 0, 0, CalcWidth(), CalcHeight(), this ){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK } );
		if ( nStillID != (int)E_SYS_VIEW_FACILITY.INVALID )
		{
			List<Vector2> aposChip	= GetEffectPos( (E_SYS_VIEW_FACILITY)nStillID );
			if ( 0 != aposChip.Count )
			{
				foreach ( Vector2 posChip in aposChip )
				{
					// ステージ : 泡生成
					InfoWnd infoEff = new InfoWndC( MgrWnd.GetNewWindowID(), (int)posChip.x, (int)posChip.y, 0, 0, wsBG );
					infoEff.PARAM			= new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, GetEffectFromView( (E_SYS_VIEW_FACILITY)nStillID ), 0f, 0f );
					infoEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE;
					MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
				}
			}
		}
		return wsBG;
	}

	/**
	 *	指定した港の都のスチルIDを取得する
	 */
	protected int GetCapitalStillID( int nPortID )
	{
		// Returns 0 when the point is missing or is not one of the five capitals; MakeViewPort
		// calls this only after IsCapital has returned true.
		S_FIX_POINT pointFix = MgrGVFix.FindDataPoint( nPortID );
		if ( null == pointFix )
		{
			return 0;
		}
		switch( pointFix.POINT_BASE_ID ){
		case 1:		return (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_PARIS;			// 港ビュー[都/パリ]
		case 3:		return (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_AMSTERDAM;		// 港ビュー[都/アムステルダム]
		case 10:	return (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_LONDON;			// 港ビュー[都/ロンドン]
		case 7:		return (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_TOLEDO;			// 港ビュー[都/トレド]
		case 29:	return (int)E_SYS_VIEW_CAPITAL.VIEW_CAPITAL_LISBON;			// 港ビュー[都/リスボン]
		}
		return 0;
	}

	protected int GetCultureStillID( int nPortID )
	{
		S_FIX_POINT pointFix = MgrGVFix.FindDataPoint( nPortID );
		if ( null == pointFix )
		{
			return 0;
		}
		// Only trade posts (kind 1) with base data resolve to a culture still; everything else
		// returns 0.
		switch( pointFix.KIND ){
		case 1:	// 交易拠点 :
			{
				S_FIX_POINT_BASE pointBase = MgrGVFix.FindDataPointBase( pointFix.POINT_BASE_ID );
				if ( null == pointBase )
				{
					return 0;
				}
				int nCulture = pointBase.CULTURE;
				// 現在描かれているスチルが文化圏単位でしかないので、変換
				int nStillID = PortCultureToStillCulture( nCulture );
				// The offset is always 0 here, so the result equals the culture-area base still.
				int nPointIndex = 0;
				return nStillID + nPointIndex;
			}
		}
		return 0;
	}

	public static int GetButtonX( int index )
	{
		// Index 0 is the rightmost slot. Example: GetButtonX(0) = 956 - 142 = 814 (the return
		// button) and GetButtonX(1) = 672.
		return X_TAB_END - ( 1 + index ) * W_TAB;
	}

	/**
	 *	ボタン座標算出ヘルパ
	 */
	protected int CalcButtonPositionX( int index = 0 )
	{
		return GetButtonX( index );
	}

	/**
	 *	終了ボタン共通生成
	 */
	protected void MakeCommonFooter()
	{
		// 戻る
		MgrWnd.FindDestroy( ID_BTN_RETURN );
		// The old return button is always destroyed first, so views that do not need it lose any
		// button left over from an earlier call.
		if ( IsNeedReturn() )
		{
			int iX			= CalcButtonPositionX( 0 );
			int iY			= Y_TAB;
			string strLabel = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN );
			InfoWnd info	= new InfoWnd( ID_BTN_RETURN, iX, iY, 0, 0, this );
			info.PARAM		= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, strLabel, GVWPComBtnFlex.E_SIZE.SP );
			GVWndComBtn Btn = GVWndComBtn.CreateFunc( info );
			Btn.ExpandColSize( 1.0f, 1.5f );
		}

		//footer
		MgrWnd.FindDestroy( (int)E_USER_CTRL.WND_FOOTER );
		// Main views (port, ruin and sea, including the event types) get the InfoWndB footer;
		// every other type gets the sliding footer from CreateFooter.
		if ( IsNeedComment() )
		{
			CreateFooterB( m_eViewType, this );
		}
		else
		{
			CreateFooter( m_eViewType, this );
		}
	}

	/**
	 *	フッター生成
	 */
	public static WndBase CreateFooterB( E_VIEW_TYPE _type, WndBase _parent = null )
	{
		// Built at (0, 0) at the footer's own size, with the view type passed as the window
		// parameter.
		return MgrWnd.CreateWindow<GVWndFooter>( new InfoWndB( (int)E_USER_CTRL.WND_FOOTER, 0, 0, GVWndFooter.CalcWidth(), GVWndFooter.CalcHeight(), _parent ) { PARAM = _type } );
	}
	public static GVWndFooter CreateFooter( E_VIEW_TYPE _type, WndBase _parent = null )
	{
		// The footer starts at x -600, one 600-wide footer to the left of x 0, and sits on the
		// bottom edge of the 600-high screen. It is placed on the front layer.
		InfoWnd info		= new InfoWnd( (int)E_USER_CTRL.WND_FOOTER, MgrWnd.Inst.ATLAS, MgrWnd.PATH_HALF_FOOTER, -600, 600-GVWndFooter.CalcHeight(), 600, GVWndFooter.CalcHeight(), _parent );
		info.PARAM			= _type;
		info.LAYER_TYPE		= InfoWnd.E_LAYER_TYPE.FRONT;
		WndBase wnd			= MgrWnd.CreateWindow<GVWndFooter>( info );
		// A 600-unit horizontal SIN tween lasting CUTIN_TIME seconds is applied to match the -600
		// start offset.
		wnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 600f, 0f ), CUTIN_TIME );
		return wnd as GVWndFooter;
	}

	//---------------------------------------------------------------.
	/**
	 *	ロック判定
	 */
	public bool IsTabLock()
	{
		// Zero or negative means unlocked; Update pins an expired lock at -TAB_LOCK.
		return ( m_fTabLock > 0.0f );
	}

	/**
	 *	ロック
	 */
	protected void LockTab()
	{
		// Restarts the full lock; Update counts it down again from 0.7 s.
		m_fTabLock = TAB_LOCK;
	}

    /** 表示時のエフェクトの取得 */
	protected InfoWnd.E_OPEN_ANIME GetShowAnime()
    {
        return InfoWnd.E_OPEN_ANIME.STATIC;
    }

    /** 隠すときのエフェクトの取得 */
	protected InfoWnd.E_OPEN_ANIME GetHideAnime()
    {
        return InfoWnd.E_OPEN_ANIME.STATIC;
    }

	/**
	 *	戻るボタンがいる状態か
	 */
	protected bool IsNeedReturn()
	{
		// LOGIN and UR_SCOUT also have no return button, but unlike the main views they get the
		// sliding footer.
		switch( m_eViewType ){
		case E_VIEW_TYPE.PORT:
		case E_VIEW_TYPE.RUIN:
		case E_VIEW_TYPE.SEA:
		case E_VIEW_TYPE.EVENT_PORT:
		case E_VIEW_TYPE.EVENT_RUIN:
		case E_VIEW_TYPE.EVENT_SEA:
		case E_VIEW_TYPE.LOGIN:
		case E_VIEW_TYPE.UR_SCOUT:
			return false;
		}
		return true;
	}

	protected bool IsNeedComment()
	{
		switch( m_eViewType ){
		case E_VIEW_TYPE.PORT:
		case E_VIEW_TYPE.RUIN:
		case E_VIEW_TYPE.SEA:
		case E_VIEW_TYPE.EVENT_PORT:
		case E_VIEW_TYPE.EVENT_RUIN:
		case E_VIEW_TYPE.EVENT_SEA:
			return true;
		}
		return false;
	}

	//---------------------------------------------------------------.
	/**
	 *	港ビューへ戻る.
	 */
	protected bool FUNC_BTN_RETURN( int _type, object _param )
	{
		// Only command type 0 is handled; it requests the port scene and reports the command as
		// consumed. Other types return false.
		if ( 0 == _type ){
            MgrScene.SetNext((int)E_SYS_SCENE.PORT);
			return true;
		}
		return false;
	}

	//---------------------------------------------------------------.
	// ■ 音量コントロールコマンド
	//---------------------------------------------------------------.
	protected virtual bool FUNC_WND_VOLUME_CTRL( int _type, object _param )
	{
		// Only the menu CLOSE value is handled. It destroys the volume window and then calls
		// MgrWnd.LockDel, and these two calls always run together.
		if ( (int)GVWndMenu.LIST.CLOSE == _type ){
			MgrWnd.FindDestroy( (int)E_USER_CTRL.WND_VOLUME_CONTROL );
			MgrWnd.LockDel();

			return true;
		}
		return false;
	}
}

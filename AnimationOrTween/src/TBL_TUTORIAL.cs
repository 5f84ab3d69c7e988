/*
 * Decides which game screens, buttons and header items a player may use, and which get a tutorial
 * highlight, based on the player's current tutorial quest. A static constructor fills two
 * dictionaries that map each E_COM_TBL command to a predicate over that quest. IsOpen and IsMarker
 * look up the current tutorial quest, apply shared checks and then call the mapped predicate. Most
 * predicates compare the quest's step, from GetStep, against the thresholds in E_TUTORIAL_STEP;
 * others match fixed quest IDs. The many IsXxxTutorial helpers and GetNextScene answer narrower
 * questions from the same quest state. SetArrow draws one animated arrow icon next to a parent
 * window.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds only static members, so all of its state is the two lookup tables built once by the static
/// constructor.
/// </summary>
public class TBL_TUTORIAL
{
     // Common
    public enum E_COM_TBL
    {
        /// <summary>
        /// INVALID has no entry in either table, so IsOpen returns true for it and IsMarker returns
        /// false. The other members take implicit values counting up from 1.
        /// </summary>
        INVALID = 0,
        //初回入手
        SHOP,            // 大衆酒場
        LOTTERY,         // 宝くじ
        QUEST_STATE,     // ターゲット詳細
        INFO,            // 情報網
        PRESENT,         // プレゼント
        MARKET,          // 船団・市場
        FLEET,           // 出航船
        REQUEST,         // 依頼
        CHARACTER,       // 人員
        MENU,            // メニュー処理
        //派遣解禁後
        DEPT,                   // 派遣メニュー
        GUILD,                  // 商工会
        INVEST,                 // 投資
        OUTLET,                 // 販売店
        REQUEST_LIST,           // 出航船一覧（依頼）
        PALACE,                 // 王宮
        BAR,                    // 大衆酒場
        REPAIR,                 // 修繕
        REBUILD,                // 改造
        BUILD,                  // 建造
        SHIP_SELL,              // 船売却
        DEPT_FLEET,             // 派遣処理船指定
        DEPT_FLEET_UPDATE,      // 派遣処理船編集
        DEPT_EXEC,              // 派遣処理
        //レベルアップ報酬
        CHILD_OFFICER_TALK,     // 部下会話表示
        CHILD_MONEY,
        CHILD_LOTTERY,
        CHILD_OFFICER_NUM,      // 保有部下マーク表示
        STATUS_VITAL_RECOVER,   // ヘッダー、航海エネルギー回復時間
        STATUS_INFO,            // ヘッダー、お知らせ
        VITAL_RECOVER,          // 項目アイコン航海エネルギー回復時間
        FOOD_RECOVER,           // 項目アイコン食料回復時間
        SAILOR_RECOVER,         // 項目アイコン水夫解禁時間
        ITEM_EQUIP,             // アイテム装備確認
        TWEET,                  // 海域情報表示
        TWEET_FRIEND,
        SAILING_GAME,           // 航行ミニゲーム
        SPECIAL_SCOUT,          // スペシャル部下捜索
        SPECIAL_EQUIP,          // スペシャル部下装備
        QUEST_ACCPET,           // 出航船一覧
        CHART_CHANGE,           // 別判定	チャート変更変更	
        IDLE_APPEAR,            // 別判定	アイドリングキャラ	
        ALBUM,                  // 別判定	アルバム	
        RENTAL,                 // 別判定	パーティ	
		FREE_LOT,
		EVENT_INFO,				// 別判定	期間限定スクショ導線	 
		EMERGENCY_DEPT,			// 緊急派遣
		MATCH_BTL,				// 隣接エリアバトル
    }
    /// <summary>
    /// Both delegates have the same signature but are distinct types, so each table can only hold
    /// its own kind of predicate.
    /// </summary>
    protected delegate bool    OPEN_FUNC(S_INFO_TUTORIAL rInfo);
	protected delegate bool    MARKER_FUNC(S_INFO_TUTORIAL rInfo);

	/// <summary>
	/// Maps each command to its "may open" predicate; IsOpen consults it only after IsCommonDisable
	/// has passed.
	/// </summary>
	private static Dictionary<E_COM_TBL, OPEN_FUNC>			S_TBL;		// 表示可否	
	/// <summary>
	/// Maps a subset of commands to their "highlight" predicate; any command missing from it is
	/// never highlighted by IsMarker.
	/// </summary>
	private static Dictionary<E_COM_TBL, MARKER_FUNC>		TUTO_MK_TBL;		// 強調可否	
	
	
	//---------------------------------------------.
	static TBL_TUTORIAL()
	{
		
		// Dictionary.Add throws on a duplicate key, so adding a command twice makes the static
		// constructor fail and the whole type unusable.
		S_TBL	= new Dictionary<E_COM_TBL, OPEN_FUNC>();
		S_TBL.Add( E_COM_TBL.SHOP,				new OPEN_FUNC( IsOpenShop ) );
		S_TBL.Add( E_COM_TBL.LOTTERY,			new OPEN_FUNC( IsOpenLottery ) );
		S_TBL.Add( E_COM_TBL.QUEST_STATE,		new OPEN_FUNC( IsOpenQuestState ) );
		S_TBL.Add( E_COM_TBL.INFO,				new OPEN_FUNC( IsOpenInfo ) );
		S_TBL.Add( E_COM_TBL.PRESENT,			new OPEN_FUNC( IsOpenPresent ) );
		S_TBL.Add( E_COM_TBL.MARKET,			new OPEN_FUNC( IsOpenMarket ) );
		S_TBL.Add( E_COM_TBL.FLEET,				new OPEN_FUNC( IsOpenFleet ) );
		S_TBL.Add( E_COM_TBL.REQUEST,			new OPEN_FUNC( IsOpenRequest ) );
		S_TBL.Add( E_COM_TBL.CHARACTER,			new OPEN_FUNC( IsOpenCharacter ) );
		S_TBL.Add( E_COM_TBL.MENU,				new OPEN_FUNC( IsOpenMenu ) );
		S_TBL.Add( E_COM_TBL.DEPT,				new OPEN_FUNC( IsOpenDept ) );
		S_TBL.Add( E_COM_TBL.GUILD,				new OPEN_FUNC( IsOpenGuild ) );
		S_TBL.Add( E_COM_TBL.INVEST,			new OPEN_FUNC( IsOpenInvest ) );
		S_TBL.Add( E_COM_TBL.OUTLET,			new OPEN_FUNC( IsOpenOutlet ) );
		S_TBL.Add( E_COM_TBL.REQUEST_LIST,		new OPEN_FUNC( IsOpenRequestList ) );
		S_TBL.Add( E_COM_TBL.PALACE,			new OPEN_FUNC( IsOpenPalace ) );
		S_TBL.Add( E_COM_TBL.BAR,				new OPEN_FUNC( IsOpenBar ) );
		S_TBL.Add( E_COM_TBL.REPAIR,			new OPEN_FUNC( IsOpenRepair ) );
		S_TBL.Add( E_COM_TBL.REBUILD, 			new OPEN_FUNC( IsOpenRebuild ) );
		S_TBL.Add( E_COM_TBL.BUILD, 			new OPEN_FUNC( IsOpenBuild ) );
		S_TBL.Add( E_COM_TBL.SHIP_SELL,			new OPEN_FUNC( IsOpenShipSell ) );
		// DEPT_FLEET and DEPT_FLEET_UPDATE reuse IsOpenDept, so all three dispatch commands open
		// under the same rules.
		S_TBL.Add( E_COM_TBL.DEPT_FLEET,		new OPEN_FUNC( IsOpenDept ) );
		S_TBL.Add( E_COM_TBL.DEPT_FLEET_UPDATE,	new OPEN_FUNC( IsOpenDept ) );
		S_TBL.Add( E_COM_TBL.DEPT_EXEC,			new OPEN_FUNC( IsOpenDeptExec ) );
		S_TBL.Add( E_COM_TBL.CHILD_OFFICER_TALK,	new OPEN_FUNC( IsChildOfficerTalk ) );
		S_TBL.Add( E_COM_TBL.CHILD_MONEY,			new OPEN_FUNC( IsChildMoney ) );
		S_TBL.Add( E_COM_TBL.CHILD_LOTTERY,			new OPEN_FUNC( IsChildLottery ) );		
		S_TBL.Add( E_COM_TBL.CHILD_OFFICER_NUM,		new OPEN_FUNC( IsChildOfficerNum ) );
		S_TBL.Add( E_COM_TBL.STATUS_VITAL_RECOVER,	new OPEN_FUNC( IsHeaderVitalRecover ) );
		S_TBL.Add( E_COM_TBL.STATUS_INFO,			new OPEN_FUNC( IsHeaderInfo ) );
		S_TBL.Add( E_COM_TBL.VITAL_RECOVER,			new OPEN_FUNC( IsVitalRecover ) );
		S_TBL.Add( E_COM_TBL.FOOD_RECOVER,			new OPEN_FUNC( IsFoodRecover ) );
		S_TBL.Add( E_COM_TBL.SAILOR_RECOVER,		new OPEN_FUNC( IsSailorRecover ) );
		S_TBL.Add( E_COM_TBL.ITEM_EQUIP,			new OPEN_FUNC( IsItemEquip ) );
		S_TBL.Add( E_COM_TBL.TWEET,					new OPEN_FUNC( IsTweet ) );
		S_TBL.Add( E_COM_TBL.TWEET_FRIEND,			new OPEN_FUNC( IsTweetFriend ) );
		S_TBL.Add( E_COM_TBL.SAILING_GAME,			new OPEN_FUNC( IsSailingGame ) );
		S_TBL.Add( E_COM_TBL.SPECIAL_SCOUT,			new OPEN_FUNC( IsSpecialScout ) );
		S_TBL.Add( E_COM_TBL.SPECIAL_EQUIP,			new OPEN_FUNC( IsSpecialEquip ) );
		// QUEST_ACCPET shares the request-list predicate, so both open from the same FLEET step.
		S_TBL.Add( E_COM_TBL.QUEST_ACCPET,			new OPEN_FUNC( IsOpenRequestList ) );
		S_TBL.Add( E_COM_TBL.CHART_CHANGE,			new OPEN_FUNC( IsChartChange ) );
		S_TBL.Add( E_COM_TBL.IDLE_APPEAR,			new OPEN_FUNC( IsIdleApper ) );
		S_TBL.Add( E_COM_TBL.ALBUM,					new OPEN_FUNC( IsAlbum ) );
		S_TBL.Add( E_COM_TBL.RENTAL,				new OPEN_FUNC( IsRental ) );
		
		S_TBL.Add( E_COM_TBL.FREE_LOT,				new OPEN_FUNC( IsFreeLot ) );
		S_TBL.Add( E_COM_TBL.EVENT_INFO,			new OPEN_FUNC( IsEventInfo ) );
		S_TBL.Add( E_COM_TBL.EMERGENCY_DEPT,			new OPEN_FUNC( IsEmergencyDept ) );
		S_TBL.Add( E_COM_TBL.MATCH_BTL,				new OPEN_FUNC( IsOpenMatchBtl ) );
		
		// Only the commands listed here can ever return true from IsMarker.
		TUTO_MK_TBL	= new Dictionary<E_COM_TBL, MARKER_FUNC>();
		TUTO_MK_TBL.Add( E_COM_TBL.SHOP, 			new MARKER_FUNC( IsMarkerShop ) );
		TUTO_MK_TBL.Add( E_COM_TBL.LOTTERY,			new MARKER_FUNC( IsMarkerLottery ) );
		TUTO_MK_TBL.Add( E_COM_TBL.INFO,			new MARKER_FUNC( IsMarkerInfo ) );
		TUTO_MK_TBL.Add( E_COM_TBL.PRESENT,			new MARKER_FUNC( IsMarkerPresent ) );
		TUTO_MK_TBL.Add( E_COM_TBL.MARKET,			new MARKER_FUNC( IsMarkerMarket ) );
		TUTO_MK_TBL.Add( E_COM_TBL.FLEET,			new MARKER_FUNC( IsMarkerFleet ) );
		TUTO_MK_TBL.Add( E_COM_TBL.REQUEST,			new MARKER_FUNC( IsMarkerRequest ) );
		TUTO_MK_TBL.Add( E_COM_TBL.CHARACTER, 		new MARKER_FUNC( IsMarkerCharacter ) );
		TUTO_MK_TBL.Add( E_COM_TBL.MENU,			new MARKER_FUNC( IsMarkerMenu ) );
		TUTO_MK_TBL.Add( E_COM_TBL.DEPT,			new MARKER_FUNC( IsMarkerDept ) );
		TUTO_MK_TBL.Add( E_COM_TBL.INVEST,			new MARKER_FUNC( IsMarkerInvest ) );
		TUTO_MK_TBL.Add( E_COM_TBL.OUTLET,			new MARKER_FUNC( IsMarkerOutlet ) );
		TUTO_MK_TBL.Add( E_COM_TBL.REQUEST_LIST,	new MARKER_FUNC( IsMarkerRequestList ) );
		TUTO_MK_TBL.Add( E_COM_TBL.PALACE,			new MARKER_FUNC( IsMarkerPalace ) );
		TUTO_MK_TBL.Add( E_COM_TBL.BAR,				new MARKER_FUNC( IsMarkerBar ) );
		TUTO_MK_TBL.Add( E_COM_TBL.REPAIR,			new MARKER_FUNC( IsMarkerRepair ) );
		TUTO_MK_TBL.Add( E_COM_TBL.REBUILD, 		new MARKER_FUNC( IsMarkerRebuild ) );
		TUTO_MK_TBL.Add( E_COM_TBL.BUILD, 			new MARKER_FUNC( IsMarkerBuild ) );
		TUTO_MK_TBL.Add( E_COM_TBL.DEPT_FLEET,			new MARKER_FUNC( IsMarkerDeptFleet ) );
		TUTO_MK_TBL.Add( E_COM_TBL.DEPT_FLEET_UPDATE,	new MARKER_FUNC( IsMarkerDeptFleetUpdate ) );
		TUTO_MK_TBL.Add( E_COM_TBL.DEPT_EXEC,			new MARKER_FUNC( IsMarkerDeptExec ) );
		// CHILD_LOTTERY reuses the lottery highlight, so both are emphasised together during quest
		// 4.
		TUTO_MK_TBL.Add( E_COM_TBL.CHILD_LOTTERY,			new MARKER_FUNC( IsMarkerLottery ) );		
		TUTO_MK_TBL.Add( E_COM_TBL.QUEST_ACCPET,	new MARKER_FUNC( IsMarkerQuestAccept ) );
	}	
	
    //---------------------------------------------.
    public static void SetArrow(WndBase rParent, bool bLeft = true, int nMoveY = 0)
    {
		// 同じウィンドウがあるなら消す
		MgrWnd.FindDestroy( 47 );
		
		// The arrow uses icon 71, and its width from the atlas sets both the start offset and the
		// tween offset.
		int nIcon		= 71;	
		int nWidth		= MgrGVAtlas.WidthIcon( nIcon );
		
		// Integer maths truncates toward zero: a 40-pixel icon gives -30 and -10, and a 42-pixel
		// icon gives -126/4 = -31 and -42/4 = -10.
		int nOfsX1		= -nWidth * 3 / 4;
		int nOfsX2		= -nWidth / 4;
		// For a right-pointing arrow the same offsets are mirrored to positive values.
		if( !bLeft )
		{
			nOfsX1		= nWidth * 3 / 4;		
			nOfsX2		= nWidth / 4;			
		}
		// The sprite is created with the same ID 47 that FindDestroy removed just before, so a new
		// arrow replaces any existing one.
		IWIconSprC	rSpr	= new IWIconSprC( 47, nIcon, nOfsX1, nMoveY, rParent );
		// Puts the sprite on the OVER layer with manual child handling so it is drawn above the
		// parent.
		rSpr.LAYER_TYPE	= InfoWnd.E_LAYER_TYPE.OVER;
		rSpr.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		rSpr.Z		= 0;
		WndBase	rWnd	= MgrWnd.CreateSpr( rSpr );

		// Turning the window 180 degrees about Y mirrors the icon horizontally so it points the
		// other way.
		if( !bLeft )
		{
			rWnd.SetRotLocal( 0, -180, 0 );
		}

		// Starts a looping sine tween toward nOfsX2 on X over 0.75 seconds, making the arrow bob
		// along its axis.
		rWnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( nOfsX2, 0 ), 0.75f );
	}
	
    //---------------------------------------------.
	public static void SetArrow( int nOffsetX, int nMoveY, WndBase rParent, bool bLeft = true )
	{
		// 同じウィンドウがあるなら消す
		MgrWnd.FindDestroy( 47 );
		
		// Same as the other overload except that nOffsetX is added to the starting X only; the
		// tween vector stays nOfsX2.
		int nIcon		= 71;	
		int nWidth		= MgrGVAtlas.WidthIcon( nIcon );
		
		int nOfsX1		= -nWidth * 3 / 4;
		int nOfsX2		= -nWidth / 4;
		if( !bLeft )
		{
			nOfsX1		= nWidth * 3 / 4;		
			nOfsX2		= nWidth / 4;			
		}
		// nOffsetX moves only the starting position, not the tween target.
		IWIconSprC	rSpr	= new IWIconSprC( 47, nIcon, nOfsX1 + nOffsetX, nMoveY, rParent );
		rSpr.LAYER_TYPE	= InfoWnd.E_LAYER_TYPE.OVER;
		rSpr.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		rSpr.Z		= 0;
		WndBase	rWnd	= MgrWnd.CreateSpr( rSpr );

		if( !bLeft )
		{
			rWnd.SetRotLocal( 0, -180, 0 );
		}

		rWnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( nOfsX2, 0 ), 0.75f );
	}
	
	
    //---------------------------------------------.
	///<summary>
	///名前画面 を開くか
	///</summary>
	public static bool	IsNeedName()
	{
		
		// Any non-empty name means registration is done, so the name screen is not needed whatever
		// the quest.
		if( MgrGVPlayer.STATUS.NAME != "" )
		{
			return false;
		}
		
		// Without a current tutorial quest, or with quest ID 0, no name prompt is shown.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
		
		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		
		// Quests 1 and 2 run their own name registration, so the generic prompt stays closed
		// during them.
		switch( rInfo.QUEST_ID )
		{
		case 1:		// 1. 初回起動、名前登録
		case 2:		// 2. 名前入力、シスちゃんいらっしゃい
			return false;
		}
		
		// An empty name during any other tutorial quest, for example quest 3, asks for the name
		// screen.
		return true;
	}


    //---------------------------------------------.
	///<summary>
	///招待コード入力欄 を開くか
	///</summary>
	public static bool	IsNeedInviteCode()
	{
		
		// On iPhone builds the review-mode hot-update flag turns the invite code prompt off
		// entirely.
		if( Application.platform == RuntimePlatform.IPhonePlayer && MgrHotUpdate.GetHotUpdateFlagBool( E_HOT_UPDATE_FLAG.IOS_APP_REVIEW_MODE ) )
		{
			return false;
		}
		// An invite code that is already set, meaning neither null nor empty, suppresses the
		// prompt.
		if( MgrGVPlayer.STATUS.INVITE_CODE != null && MgrGVPlayer.STATUS.INVITE_CODE != "" )
		{
			return false;
		}

		// The overall result is true only while the current tutorial quest is 3.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
		
		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		switch( rInfo.QUEST_ID )
		{
		case 1:		// 1. 初回起動、名前登録
		case 2:		// 2. 名前入力、シスちゃんいらっしゃい
			return false;
		}
		
		if( rInfo.QUEST_ID != 3 )
		{
			return false;
		}
		
		return true;
	}

	
    //---------------------------------------------.
	///<summary>
	///開けるかどうか	
	///</summary>
	public static bool IsOpen( E_COM_TBL eCom  )
	{
		// Every IsXxx helper in this class starts from this same tutorial lookup.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
		
		// チュートリアルのクエストじゃない場合有効
		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			// Without a tutorial quest every command is allowed.
			return true;
		}
		
		// データがない場合も有効
		S_FIX_TUT_MANAGE	rTuto	= MgrGVFix.FindDataTutManage( rInfo.QUEST_ID );
		// A tutorial quest with no management entry in the fixed data also allows every command.
		if( rTuto == null )
		{
			return true;
		}

		// Shared per-quest blocks run first and override the command's own predicate.
		if( IsCommonDisable( eCom, rInfo ) )
		{
			return false;
		}
		
		// チュートリアル中
		if( S_TBL.ContainsKey( eCom ) )
		{
			// Example: during quest 11, MARKET passes IsCommonDisable because it allows quests 10
			// to 12, then IsOpenMarket returns true for quest 11.
			return S_TBL[ eCom ]( rInfo );
		}
		
		// Every command except INVALID has an entry in S_TBL, so only INVALID reaches this line.
		return true;
	}
	
    //---------------------------------------------.
	protected static bool IsCommonDisable( E_COM_TBL _eCom, S_INFO_TUTORIAL rInfo  )
	{
		// Only quests 10 to 14, 25 to 27, 75 and 105 restrict anything here; for every other quest
		// nothing is disabled and the S_TBL predicate decides.
		switch( rInfo.QUEST_ID )
		{
		case 10:	// 取引指示１
		case 11:	// 取引指示　購入
		case 12:	// 取引指示　売却
		case 13:	// 依頼所のみ豚を理解してもらう
		case 14:	// 依頼お受け
		case 25:	// 派遣お嬢様１　ナースの育成
		case 26:	// 派遣お嬢様２　パーティーのLvUP
		case 27:	// 派遣縄師
		case 75:	// 艦隊解説
		case 105:	// 限界突破（入手方法）
		{
			break;
		}
		
		// そのまま
		default:
		{
			return false;
		}
		}
		
	
		// For a restricting quest, each command listed below is disabled unless its inner switch
		// lists that quest. For example, during quest 75 only FLEET and REPAIR stay enabled among
		// them.
		switch( _eCom )
		{
		// MARKET stays usable only during the trading quests 10 to 12.
		case E_COM_TBL.MARKET:
		{
			switch( rInfo.QUEST_ID)
			{
			case 10:	// 取引指示１
			case 11:	// 取引指示　購入
			case 12:	// 取引指示　売却
			{
				return false;
			}
			}
			
			return true;
		}
		// FLEET stays usable for quest 75 and is blocked for the other restricting quests.
		case E_COM_TBL.FLEET:
		{
			switch( rInfo.QUEST_ID)
			{
			case 75:
			case 76:
			{
				return false;
			}
			}
			
			return true;
		}
		case E_COM_TBL.BUILD:
		{
			switch( rInfo.QUEST_ID)
			{
			case 76:
			{
				return false;
			}
			}
			
			return true;
		}
		case E_COM_TBL.REPAIR:
		{
			switch( rInfo.QUEST_ID)
			{
			case 75:
			{
				return false;
			}
			}
			
			return true;
		}
		case E_COM_TBL.REQUEST:
		case E_COM_TBL.REQUEST_LIST:
		{
			switch( rInfo.QUEST_ID)
			{
			case 13:	// 依頼所のみ豚を理解してもらう
			case 14:	// 依頼お受け
			{
				return false;
			}
			}
			
			return true;
		}
		case E_COM_TBL.CHARACTER:
		{
			switch( rInfo.QUEST_ID)
			{
			case 26:	// 派遣お嬢様２　パーティーのLvUP
			case 105:	// 限界突破（入手方法）
			{
				return false;
			}
			}
			
			return true;
		}
		case E_COM_TBL.DEPT:
		case E_COM_TBL.DEPT_FLEET:
		case E_COM_TBL.DEPT_FLEET_UPDATE:
		{
			switch( rInfo.QUEST_ID)
			{
			case 11:	// 取引指示　購入
			case 25:	// 派遣お嬢様１　ナースの育成
			{
				return false;
			}
			}
			
			return true;
		}
		case E_COM_TBL.DEPT_EXEC:
		{
			switch( rInfo.QUEST_ID)
			{
			case 25:	// 派遣お嬢様１　ナースの育成
			{
				return false;
			}
			}
			
			return true;
		}
		// These commands are always blocked while a restricting quest is active.
		case E_COM_TBL.INVEST:
		case E_COM_TBL.OUTLET:
		{
			return true;
		}
		case E_COM_TBL.PALACE:
		{
			return true;
		}
		case E_COM_TBL.BAR:
		{
			return true;
		}
		case E_COM_TBL.REBUILD:
		{
			return true;
		}
		case E_COM_TBL.SHIP_SELL:
		{
			return true;
		}
		}
		// Commands not named in the second switch are never disabled here and go on to their S_TBL
		// predicate.
		return false;
	}
	   
    //---------------------------------------------.
	///<summary>
	///ゲームイベント詳細画面を開くかどうか	
	///</summary>
	public static bool IsMarker( E_COM_TBL  eCom  )
	{
		// Unlike IsOpen, having no tutorial quest means no highlight.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();
		
		// チュートリアルのクエストじゃない場合無効
		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		// チュートリアル中
		if( TUTO_MK_TBL.ContainsKey( eCom ) )
		{
			// The predicate decides from the quest ID and, for some commands, from the current
			// view or open windows.
			return TUTO_MK_TBL[ eCom ]( rInfo );
		}
		
		// Commands with no marker predicate are never highlighted.
		return false;
	}
    //---------------------------------------------.
	///<summary>
	///チュートリアルのクエストかどうか
	///</summary>
	public static bool IsTutorialFromID( int nID )
	{
		// Pure ID test that does not look at player state. For example, 30001 returns true and 470
		// returns false.
		switch( nID )
		{
			// 1.名前登録
			case 1:
			case 2:
			// チュートリアル
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			case 19:
			case 20:
			case 21:
			case 22:
			case 23:
			// セカンド
			case 25:
			case 26:
			case 27:
			// 艦隊追加解説
			case 75:
			case 76:
			case 77:
			
			// スキル結晶
			case 105:
			
			// 便利な派遣
			case 106:
			
			// イベバトル
			case 64:
			case 156:
			case 30001:
			
			// 追加クエ
			case 50018:
			
			// 採掘
			case 70005:
				return true;
		}
		// Any ID not listed is treated as a normal quest.
		return false;
    }
	
	// 宝くじのチュートリアルかどうか
    public static bool	IsLotteryTutorial()
	{
		// True only while the current tutorial quest is 4.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 4 ) return true;
		
		return false;
	}	
	// 取引のチュートリアルかどうか
    public static bool	IsMarketTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		// Quests 10 to 12 count as the trading tutorial wherever the fleet is.
		switch( rInfo.QUEST_ID )
		{
		case 10:	// 取引指示１
		case 11:	// 取引指示　購入
		case 12:	// 取引指示　売却
			return true;
		}
		
		// Quest 156 counts only while the fleet's POINT_ID is 26.
		if( rInfo.QUEST_ID == 156 && MgrGVPlayer.FLEET.POINT_ID == 26 )
			return true;

		return false;
	}	
	// 取引実行のチュートリアルかどうか
    public static bool	IsMarketDecideTutorialBuy()
	{
		// True only during quest 11; the sell variant below tests quest 12 in the same way.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 11 ) return true;
		
		return false;
	}	
	// 取引実行のチュートリアルかどうか
    public static bool	IsMarketDecideTutorialSell()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 12 ) return true;
		
		return false;
	}	
	
	// 派遣のチュートリアルかどうか
    public static bool	IsDeptTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		// Groups several dispatch-related quests, including 5, 8 and 30001, which also appear
		// elsewhere as skill, staff and battle tutorials.
		switch( rInfo.QUEST_ID )
		{
		case 17:	// 派遣船決定1
		case 18:	// 派遣処理		1
		case 21:	// 派遣繰り返し
		case 5:		// スキル習得
		case 8:		// 人員解説
		case 30001:
			return true;
		}
		return false;
	}
	// 派遣のチュートリアルかどうか(スキル習得のみ)
    public static bool	IsDeptTutorialOnly()
	{
		// Narrower than IsDeptTutorial: quest 5 only.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 5 ) return true;
		
		return false;
	}
	
	// 宝くじチュートリアルの最終段階かどうか
    public static bool	IsLotteryTutorialInLastStep()
	{
		// Reads quest 4 through the contract list rather than the current tutorial, so it works
		// whether or not quest 4 is the active tutorial.
		if( MgrGVPlayer.QUEST_LIST.IsContract( 4 ) )
		{
			S_INFO_QUEST	rInfo	= MgrGVPlayer.QUEST_LIST.Find( 4 );
			// PARAM 2 marks the last stage; a missing record or any other PARAM gives false.
			if( rInfo != null && rInfo.PARAM == 2 ) return true;
			return false;
		}
		
		return false;
	}	
	// 派遣実行のチュートリアルかどうか
    public static bool	IsDeptExecTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		// Quest 470 counts here even though IsTutorialFromID does not list it.
		switch( rInfo.QUEST_ID )
		{
		case 18:	// 派遣処理
		case 19:	// 派遣解決
		case 20:	// 派遣報酬
		case 21:	// 派遣繰り返し
		case 470:	// クリスと人員の育成
			return true;
		}
		
		return false;
	}	
	
	// バトルのチュートリアルかどうか
    public static bool	IsBattleTutorial()
	{
		// True only during quest 30001.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 30001 ) return true;
		
		return false;
	}	
	
	// 出航船一覧ウィンドウに対応したチュートリアルかどうか
    public static bool	IsFleetTutorial()
	{
		// Quest 6 belongs to the departing-ship list window and quest 7, below, to the change
		// window.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 6 ) return true;
				
		return false;
	}
	
	// 出航船変更ウィンドウに対応したチュートリアルかどうか
    public static bool	IsFleetUpdateTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 7 ) return true;
				
		return false;
	}
	
	// パーティー
    public static bool	IsRentalTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 27 ) return true;
				
		return false;
	}
	
	// 報告会
    public static bool	IsReportTutorial()
	{
		// Tests quest 64, the same check that IsPresentationTutorial makes.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 64 ) return true;
				
		return false;
	}

	// 修繕
    public static bool	IsRepairTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 75 ) return true;
				
		return false;
	}

	// 建造
    public static bool	IsBuildTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		
		if( rInfo.QUEST_ID == 76 ) return true;
				
		return false;
	}

    // 依頼
    public static bool IsRequestTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		switch( rInfo.QUEST_ID )
		{
		case 13:	// 依頼所のみ豚を理解してもらう
		case 14:	// 依頼お受け
			return true;
		}
		
		return false;
	}	

	// 人員育成
    public static bool IsCharaReadyTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		switch( rInfo.QUEST_ID )
		{
		case 26:	// 派遣お嬢様２　パーティーのLvUP
		case 105:	// 限界突破（入手方法）
			return true;
		}
		
		return false;
	}	

	// 派遣お嬢様２　パーティーのLvUP
    public static bool IsCharaBringTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 26 ) return true;

		return false;
	}	

	// 限界突破（入手方法）
    public static bool IsCharaAwakeTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 105 ) return true;

		return false;
	}	

	// 発表会
    public static bool IsPresentationTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 64 ) return true;

		return false;
	}	

	// 解放チャートの初回採用メッセージ
    public static bool IsChartUpdateTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 77 ) return true;

		return false;
	}	

	// 艦船履歴
    public static bool IsHistoryTutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 106 ) return true;

		return false;
	}	


	// 採掘解説
    public static bool IsDigTutorial()
	{
		// Quest 70005 alone is not enough; the fleet must also be at the quest's port.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 70005 )
		{
			// Missing fixed quest data gives false, not an error.
			S_FIX_QUEST	rQuest	= MgrGVFix.FindDataQuest( rInfo.QUEST_ID );
			if( rQuest == null ) return false;
			
			// Compares the fixed quest's PORT_ID with the fleet's current POINT_ID.
			if( rQuest.PORT_ID != MgrGVPlayer.FLEET.POINT_ID ) return false;

			return true;
		}
		return false;
	}	
	// 投資解説
    public static bool IsInvestTutorial()
	{
		// True only during quest 80007.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 80007 ) return true;
		return false;
	}	
	
	
    /// <summary>
    /// True only while the current tutorial quest is 17.
    /// </summary>
    public static bool IsVoyage2Tutorial()
	{
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return false;
		}
		if( rInfo.QUEST_ID == 17 ) return true;
		return false;
	}

    // 次のシーン
    public static E_SYS_SCENE GetNextScene()
	{
		// No active tutorial means the player goes to the port scene.
		S_INFO_TUTORIAL	rInfo	= MgrGVPlayer.QUEST_LIST.FindTutorialInfo();

		if( !( rInfo != null && rInfo.QUEST_ID != 0 ) )
		{
			return E_SYS_SCENE.PORT;
		}
		
		// Quest 11 sends the player to the market, and quests 6, 7 and 9 send the player to the
		// pier.
		switch( rInfo.QUEST_ID )
		{
		case 11:
			return E_SYS_SCENE.MARKET;	// 取引指示　購入
			
		case 6:		// チュートリアル、出港ツアー－１
		case 7:		// チュートリアル、出港ツアー－２
		case 9:		// チュートリアル、情報網派遣船送り
			return E_SYS_SCENE.PIER;
		}
		// Every other tutorial quest returns INVALID rather than a real scene.
		return E_SYS_SCENE.INVALID;
	}
	
	
    // 大衆酒場
	protected static bool		IsOpenShop( S_INFO_TUTORIAL rInfo )
	{
		// 派遣、宝くじのクエストが受注したら
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.QUEST_STATE ) return true;
		
		return false;
	}	
	protected static bool		IsMarkerShop( S_INFO_TUTORIAL rInfo ) { return false; }
	
	// 宝くじ
	protected static bool		IsOpenLottery( S_INFO_TUTORIAL rInfo	)
	{
		// Because the check uses >=, it depends on the declared order of E_QUEST_QUEST_STEP; every
		// later step also opens the lottery.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.LOTTERY ) return true;
		
		return false;
	}
	/// <summary>
	/// Highlights the lottery entry during quest 4, except while the lottery view is already
	/// showing.
	/// </summary>
	protected static bool		IsMarkerLottery( S_INFO_TUTORIAL rInfo )
	{
		GVWndViewBase rView = MgrGVApp.GetView();
		
		// A null view is not the lottery view, so the quest check still runs.
		if( rView != null && rView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.LOT )
		{
			return false;
		}
		
		// 4.  チュートリアル、宝くじレベル１
		if( rInfo.QUEST_ID == 4 ) return true;
		
		
		
		return false;
	}
	
	// ターゲット詳細
	protected static bool		IsOpenQuestState( S_INFO_TUTORIAL rInfo	)
	{
		// Target details open at the same step as the lottery.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.LOTTERY ) return true;
		
		return false;
	}
	
	// 情報網
	protected static bool		IsOpenInfo( S_INFO_TUTORIAL rInfo )
	{
		// The info network opens at the MARKET step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.MARKET ) return true;
		
		return false;
	}
	protected static bool		IsMarkerInfo( S_INFO_TUTORIAL rInfo ) { return false; }
	
	// プレゼント
	protected static bool		IsOpenPresent( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.LOTTERY ) return true;
		
		return false;
	}
	protected static bool		IsMarkerPresent( S_INFO_TUTORIAL rInfo	) { return false; }
	
	// 船団・市場
	protected static bool		IsOpenMarket( S_INFO_TUTORIAL rInfo )
	{
		// The trading quests open the market before the MARKET step is reached.
		switch( rInfo.QUEST_ID )
		{
		case 10:	// 取引指示１
		case 11:	// 取引指示　購入
		case 12:	// 取引指示　売却
			return true;
		}
		
		// Outside quests 10 to 12, the market opens once the step reaches MARKET.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.MARKET ) return true;
		
		return false;
	}
	/// <summary>
	/// Highlights the market for exactly the quests that IsOpenMarket lets through early.
	/// </summary>
	protected static bool		IsMarkerMarket( S_INFO_TUTORIAL rInfo	)
	{
		switch( rInfo.QUEST_ID )
		{
		case 10:	// 取引指示１
		case 11:	// 取引指示　購入
		case 12:	// 取引指示　売却
			return true;
		}
		return false;
	}
	protected static bool		IsMarkerMarketProcessBuy( S_INFO_TUTORIAL rInfo	)
	{
		// 取引指示　購入
		if( rInfo.QUEST_ID == 11 ) return true;
		
		
		return false;
	}
	protected static bool		IsMarkerMarketProcessSell( S_INFO_TUTORIAL rInfo	)
	{
		// 取引指示　売却
		if( rInfo.QUEST_ID == 12 ) return true;
		
		
		return false;
	}
	
	// 出航船
	protected static bool		IsOpenFleet( S_INFO_TUTORIAL rInfo )
	{
	    // Quest 75 opens the fleet regardless of step, which matches the FLEET exemption in
	    // IsCommonDisable.
	    if( rInfo.QUEST_ID == 75 ) return true;
		
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.FLEET ) return true;
		
		return false;
	}
	/// <summary>
	/// Highlights the fleet during quests 75 and 76 regardless of any step.
	/// </summary>
	protected static bool		IsMarkerFleet( S_INFO_TUTORIAL rInfo )
	{
		switch( rInfo.QUEST_ID )
		{
		case 75:
		case 76:
			return true;
		}
		return false;
	}
	
	// 依頼
	protected static bool		IsOpenRequest( S_INFO_TUTORIAL rInfo )
	{
		// Request quests 13 and 14 open requests early; quest 30001 depends on its completion
		// state instead of the step.
		switch( rInfo.QUEST_ID )
		{
		case 13:	// 依頼所のみ豚を理解してもらう
		case 14:	// 依頼お受け
			return true;
			
		// During 30001 the step threshold is never consulted: an incomplete quest keeps requests
		// closed even at a later step.
		case 30001:	// バトルチュートリアル終了
			// 依頼受注クエストが始まれば開ける
			return ( rInfo.QUEST_STEP == E_QUEST_STEP.COMPLETE );
		}
		
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.FLEET ) return true;
		
		return false;
	}	
	/// <summary>
	/// Mirrors IsOpenRequest without the step fallback, so only quests 13, 14 and a completed 30001
	/// highlight requests.
	/// </summary>
	protected static bool		IsMarkerRequest( S_INFO_TUTORIAL rInfo )
	{
		switch( rInfo.QUEST_ID )
		{
		case 13:	// 依頼所のみ豚を理解してもらう
		case 14:	// 依頼お受け
			return true;
			
		case 30001:	// バトルチュートリアル終了
			// 依頼受注クエストが始まれば強調
			return ( rInfo.QUEST_STEP == E_QUEST_STEP.COMPLETE );
		}
		
		return false;
	}	
	// 依頼一覧
	protected static bool		IsMarkerQuestAccept( S_INFO_TUTORIAL rInfo )
	{
		// Highlights the request list only during quest 14.
		switch( rInfo.QUEST_ID )
		{
		case 14:	// 依頼お受け
			return true;
		}
		
		return false;
	}	
	
	// 人員
	protected static bool		IsOpenCharacter( S_INFO_TUTORIAL rInfo	)
	{
		// Character screens open at the CHARACTER step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.CHARACTER ) return true;
		
		return false;
	}
	protected static bool		IsMarkerCharacter( S_INFO_TUTORIAL rInfo	)
	{
		// No highlight while the character view itself is open; otherwise quests 26 and 105
		// highlight it.
		GVWndViewBase rView = MgrGVApp.GetView();
		
		if( rView != null && rView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.CHARACTER )
		{
			return false;
		}
		
		switch( rInfo.QUEST_ID )
		{
		case 26:	// 派遣お嬢様２　パーティーのLvUP
			return true;
			
		case 105:	// 限界突破（入手方法）
			return true;
		}
		
		return false;
	}	
	

	
	// メニュー
	protected static bool		IsOpenMenu( S_INFO_TUTORIAL rInfo	)
	{
		// The menu opens at the MENU step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.MENU ) return true;
		
		return false;
	}
	/// <summary>
	/// Highlights the menu button only while window 12 is not live. A window that is about to be
	/// destroyed counts as closed.
	/// </summary>
	protected static bool		IsMarkerMenu( S_INFO_TUTORIAL rInfo	)
	{
		// メニュー自体表示してたら強調しない
		WndBase	rWnd	= MgrWnd.Find( 12 );
		// A window still found but flagged PRE_DESTROY does not block the highlight.
		if( rWnd != null && !rWnd.PRE_DESTROY )
		{
			return false;
		}
		
		// 限界突破、ミストのチャートなら
		// 人員画面なら強調しない
		if( rInfo.QUEST_ID == 26 || rInfo.QUEST_ID == 105 )
		{
			// For quests 26 and 105 the menu is highlighted unless the character view is already
			// showing.
			GVWndViewBase rView = MgrGVApp.GetView();
		
			if( rView != null && rView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.CHARACTER )
			{
				return false;
			}
			
			return true;
		}
		
		// Quests 27, 77 and 106 highlight the menu whatever view is open.
		switch( rInfo.QUEST_ID )
		{
			case 27:	// 派遣縄師
			case 77:	// 21.国土解禁版、初回起動時に艦隊編成変更　解説
			case 106:	// 艦船履歴
			return true;
		}
		
		return false;
	}
	
	// 派遣
	protected static bool		IsOpenDept( S_INFO_TUTORIAL rInfo )
	{
		// クエストID指定
		switch( rInfo.QUEST_ID )
		{
		// Quests 5 to 8 open dispatch even before the DEPT step; these cases also cover DEPT_FLEET
		// and DEPT_FLEET_UPDATE.
		case 5:
		case 6:
		case 7:
		case 8:	// 人員解説
			return true;
		
		// 例外
		case 76:	// 艦隊解説
		// These quests keep dispatch closed even if the step is past DEPT.
		case 106:	// 艦船履歴
		case 70005:	// 採掘解説
			return false;
		}
		
		// ステップで指定
		return rInfo.GetStep() >= E_TUTORIAL_STEP.DEPT;
	}
	// 派遣実行
	protected static bool		IsOpenDeptExec( S_INFO_TUTORIAL rInfo	)
	{
		// 派遣系クエを解決して、
		switch( rInfo.QUEST_ID )
		{
	    // The dispatch execution screen stays closed during quests 5 to 7, even though IsOpenDept
	    // opens the dispatch menu for them.
	    case 5:	// スキル派遣チュートリアル	お披露目
	    case 6:	// スキル派遣チュートリアル	派遣処理
	    case 7:	// スキル派遣チュートリアル	改良１
		// 例外
		case 76:		// 艦隊解説
		case 106:		// 艦船履歴
		case 70005:		// 採掘解説
			return false;
		}
		
		// ステップで指定
		return rInfo.GetStep() >= E_TUTORIAL_STEP.DEPT;
	}
	
	// 派遣部下一覧
	protected static bool		IsOpenGuild( S_INFO_TUTORIAL rInfo	)
	{
		// The guild opens at the GUILD step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.GUILD ) return true;
		
		return false;
	}
	
	// マーカー表示
	protected static bool		IsMarkerDept( S_INFO_TUTORIAL rInfo	)
	{
		// 指定クエストID
		switch( rInfo.QUEST_ID )
		{
		// Lists the quests that highlight the dispatch entry; the fleet, fleet-update and exec
		// markers below each cover a subset of these.
		case 5:		// スキル習得して
		case 6:		// オセロと改輸山丸込みで派遣船選択
		case 7:		// オセキと改輸山丸派遣船編集
		case 8:		// チュートリアル　人員解説
		case 9:		// チュートリアル　情報網－１
		case 25:	// ナース育成
		case 30001:	// 竜男と改松竜丸
			return true;
			
		}
		
		return false;
	}
	
	// 派遣船選択に対応するクエスト
	protected static bool		IsMarkerDeptFleet( S_INFO_TUTORIAL rInfo	)
	{
		// 指定クエストID
		switch( rInfo.QUEST_ID )
		{
		// Quests 6 and 7 highlight ship selection; of these, only 7 also highlights ship editing.
		case 6:		// オセロと改輸山丸込みで派遣船選択
		case 7:		// オセキと改輸山丸派遣船編集
			return true;
		}
		
		return false;
	}
	// 派遣変更画面に対応するクエスト
	protected static bool		IsMarkerDeptFleetUpdate( S_INFO_TUTORIAL rInfo	)
	{
		// 指定クエストID
		switch( rInfo.QUEST_ID )
		{
		// Quest 7 alone highlights the editing screen.
		case 7:		// オセキと改輸山丸派遣船編集
			return true;
		}
		
		return false;
	}
	// 派遣処理に対応するクエスト
	protected static bool		IsMarkerDeptExec( S_INFO_TUTORIAL rInfo	)
	{
		// 指定クエストID
		switch( rInfo.QUEST_ID )
		{
		// Quests 9, 25 and 30001 highlight the execution screen, matching the later entries of
		// IsMarkerDept.
		case 9:		// チュートリアル　情報網－１
		case 25:	// ナース育成
		case 30001:	// 竜男と改松竜丸
			return true;
		}
		
		return false;
	}
	
	
	// 投資
	protected static bool		IsOpenInvest( S_INFO_TUTORIAL rInfo	)
	{
		//　キャラ能力覚醒２
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.BUILD ) return true;
		
		return false;
	}
	protected static bool		IsMarkerInvest( S_INFO_TUTORIAL rInfo	) { return false; }
	
	// 販売
	protected static bool		IsOpenOutlet( S_INFO_TUTORIAL rInfo	)
	{
		return false;
	}
	protected static bool		IsMarkerOutlet( S_INFO_TUTORIAL rInfo	) { return false; }
	
	
	// 出航船一覧
	protected static bool		IsOpenRequestList( S_INFO_TUTORIAL rInfo	)
	{
		// Shared by REQUEST_LIST and QUEST_ACCPET.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.FLEET ) return true;
		
		return false;
	}
	protected static bool		IsMarkerRequestList( S_INFO_TUTORIAL rInfo	) { return false; }
	
	
	// 王宮改修
	protected static bool		IsOpenPalace( S_INFO_TUTORIAL rInfo	)
	{
		// The palace opens at the same GUILD step as the guild.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.GUILD ) return true;
		
		return false;
	}
	protected static bool		IsMarkerPalace( S_INFO_TUTORIAL rInfo	) { return false; }
	
	// 大衆酒場
	protected static bool		IsOpenBar( S_INFO_TUTORIAL rInfo	)
	{
		// The bar opens at the FLEET step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.FLEET ) return true;
		return false;
	}
	protected static bool		IsMarkerBar( S_INFO_TUTORIAL rInfo	) { return false; }
	
	/// <summary>
	/// The neighbouring-area battle opens at the BTL_MATCH step, which is also the threshold for
	/// rebuild and the sailing game.
	/// </summary>
	protected static bool		IsOpenMatchBtl( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.BTL_MATCH ) return true;
		return false;
	}
	
	
	// 修復
	protected static bool		IsOpenRepair( S_INFO_TUTORIAL rInfo	)
	{
		// Repair opens at the FLEET step; during the restricting quests IsCommonDisable blocks it
		// first unless the quest is 75.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.FLEET ) return true;
		return false;
	}
	protected static bool		IsMarkerRepair( S_INFO_TUTORIAL rInfo	) { return false; }
	

	// 改造
	protected static bool		IsOpenRebuild( S_INFO_TUTORIAL rInfo	)
	{
		// Rebuild opens at the BTL_MATCH step, but while a restricting quest is active
		// IsCommonDisable blocks it first.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.BTL_MATCH ) return true;
		return false;
	}
	protected static bool		IsMarkerRebuild( S_INFO_TUTORIAL rInfo	) { return false; }
	
	
	// 建造
	protected static bool		IsOpenBuild( S_INFO_TUTORIAL rInfo	)
	{
		// Building opens at the BUILD step, the same step as investment, ship selling and special
		// equipment.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.BUILD ) return true;
		return false;
	}
	protected static bool		IsMarkerBuild( S_INFO_TUTORIAL rInfo	) { return false; }
	
	// 船売却（消耗品追加で開ける）
	protected static bool		IsOpenShipSell( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.BUILD ) return true;
		return false;
	}
	
	// 部下会話
	protected static bool		IsChildOfficerTalk( S_INFO_TUTORIAL rInfo	)
	{
		// Needs at least the quest's TUTO_START step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.QUEST_STATE ) return true;
		
		return false;
	}
	// 金額表示
	protected static bool		IsChildMoney( S_INFO_TUTORIAL rInfo	)
	{
		// QUEST_ACT has the same value as QUEST_STATE, so this threshold matches the other
		// QUEST_STATE checks.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.QUEST_ACT ) return true;

		return false;
	}
	// 宝くじ表示
	protected static bool		IsChildLottery( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.QUEST_STATE ) return true;
		
		return false;
	}
	
	// 人員数表示
	protected static bool		IsChildOfficerNum( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.QUEST_STATE ) return true;

		return false;
	}
	
	// ヘッダー、航海エネルギー回復時間
	protected static bool		IsHeaderVitalRecover( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.QUEST_STATE ) return true;
		
		return false;
	}
	// ヘッダー、お知らせマーカー
	protected static bool		IsHeaderInfo( S_INFO_TUTORIAL rInfo	)
	{
		// The header notice opens at the same MARKET step as the info network.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.MARKET ) return true;
		
		return false;
	}
	
	// 項目アイコン航海エネルギー回復時間
	protected static bool		IsVitalRecover( S_INFO_TUTORIAL rInfo	)
	{
		// The three recovery timers and item equipment all open at the RECOVER step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.RECOVER ) return true;
		return false;
	}
	// 項目アイコン食料回復時間
	protected static bool		IsFoodRecover( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.RECOVER ) return true;
		return false;
	}
	// 項目アイコン水夫解禁時間
	protected static bool		IsSailorRecover( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.RECOVER ) return true;
		return false;
	}
	
	// 艦船装備
	protected static bool		IsItemEquip( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.RECOVER ) return true;
		return false;
	}
	
	// 情報網
	protected static bool		IsTweet( S_INFO_TUTORIAL rInfo	)
	{
		// The sea-area info opens at the HARBOR step, as the album does.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.HARBOR ) return true;
		return false;
	}

	// 情報網d（投資）
	protected static bool		IsTweetFriend( S_INFO_TUTORIAL rInfo	)
	{
		// The friend info view opens at the MARKET step, earlier than the sea-area info.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.MARKET ) return true;
		return false;
	}
	
	// 航行ミニゲーム
	protected static bool		IsSailingGame( S_INFO_TUTORIAL rInfo	)
	{
		// The sailing mini game opens at the BTL_MATCH step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.BTL_MATCH ) return true;
		return false;
	}
	
	// 人員捜索
	protected static bool		IsSpecialScout( S_INFO_TUTORIAL rInfo	)
	{
		// Special scouting opens at the QUEST_STATE step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.QUEST_STATE ) return true;
		return false;
	}
	
	// 付け替えアイテムガチャ
	protected static bool		IsSpecialEquip( S_INFO_TUTORIAL rInfo	)
	{
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.BUILD ) return true;

		return false;
	}

	// 採集
	protected static bool		IsFreeLot( S_INFO_TUTORIAL rInfo	)
	{
		// Free lot opens at the QUEST_STATE step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.QUEST_STATE ) return true;
		return false;
	}
	
	
	// イベント船
	protected static bool		IsEventInfo( S_INFO_TUTORIAL rInfo	)
	{
		// Quests 76 and 105 hide the event info whatever the step; otherwise it opens at the GUILD
		// step.
		switch( rInfo.QUEST_ID )
		{
		case 76:	// 艦隊解説
		case 105:	// 限界突破（入手方法）
			return false;
		}
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.GUILD ) return true;
		return false;
	}
	
	// 緊急派遣
	protected static bool		IsEmergencyDept( S_INFO_TUTORIAL rInfo	)
	{
		return false;
	}
	
	// チャート変更
	protected static bool		IsChartChange( S_INFO_TUTORIAL rInfo	)
	{
		// Chart change opens at the FLEET_UP step, the last threshold listed in E_TUTORIAL_STEP.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.FLEET_UP ) return true;
		return false;
	}
	// コレクションボード
	protected static bool		IsIdleApper( S_INFO_TUTORIAL rInfo	)
	{
		// The idle characters open at the FLEET step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.FLEET ) return true;
		return false;
	}
	// アルバム
	protected static bool		IsAlbum( S_INFO_TUTORIAL rInfo	)
	{
		// The album opens at the HARBOR step.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.HARBOR ) return true;
		return false;
	}
	// パーティ
	protected static bool		IsRental( S_INFO_TUTORIAL rInfo	)
	{
		// Rental opens at the same MENU step as the menu.
		if( rInfo.GetStep() >= E_TUTORIAL_STEP.MENU ) return true;
		return false;
	}

	// チュートリアルの段階（S_INFO_TUTORIAL.GetStep の値、E_QUEST_QUEST_STEP の各開放段階）
	protected static class E_TUTORIAL_STEP
	{
		/// <summary>
		/// These constants are compile-time aliases for E_QUEST_QUEST_STEP values; the predicates
		/// compare them with &gt;=, so their meaning depends on that enum's order.
		/// </summary>
		public const E_QUEST_QUEST_STEP QUEST_ACT	= E_QUEST_QUEST_STEP.TUTO_START;			// クエスト受注
		/// <summary>
		/// Has the same value as QUEST_ACT, so both thresholds pass together.
		/// </summary>
		public const E_QUEST_QUEST_STEP QUEST_STATE	= E_QUEST_QUEST_STEP.TUTO_START;			// ターゲット詳細
		public const E_QUEST_QUEST_STEP LOTTERY		= E_QUEST_QUEST_STEP.TUTO_SCOUT_OPEN;		// 宝くじ
		public const E_QUEST_QUEST_STEP MENU		= E_QUEST_QUEST_STEP.TUTO_MENU_OPEN;		// メニュー
		public const E_QUEST_QUEST_STEP FLEET		= E_QUEST_QUEST_STEP.TUTO_CRUISE1_OPEN;		// 出航船
		public const E_QUEST_QUEST_STEP RECOVER		= E_QUEST_QUEST_STEP.TUTO_CRUISE2_OPEN;		// 回復時間
		public const E_QUEST_QUEST_STEP MARKET		= E_QUEST_QUEST_STEP.TUTO_TRADE_OPEN;		// 船団・市場
		public const E_QUEST_QUEST_STEP DEPT		= E_QUEST_QUEST_STEP.TUTO_QUEST_OPEN;		// 派遣
		public const E_QUEST_QUEST_STEP HARBOR		= E_QUEST_QUEST_STEP.TUTO_WMAP_OPEN;		// 海域情報・アルバム
		public const E_QUEST_QUEST_STEP CHARACTER	= E_QUEST_QUEST_STEP.TUTO_TRAIN_OPEN;		// 人員
		/// <summary>
		/// Shared by building, investment, ship selling and special equipment.
		/// </summary>
		public const E_QUEST_QUEST_STEP BUILD		= E_QUEST_QUEST_STEP.PART_A_DOCK1_OPEN;		// 建造・投資
		/// <summary>
		/// Shared by the guild, the palace and the event info.
		/// </summary>
		public const E_QUEST_QUEST_STEP GUILD		= E_QUEST_QUEST_STEP.PART_A_PALACE_OPEN;	// 商工会・王宮
		/// <summary>
		/// Shared by the neighbouring-area battle, rebuild and the sailing game.
		/// </summary>
		public const E_QUEST_QUEST_STEP BTL_MATCH	= E_QUEST_QUEST_STEP.PART_A_DOCK2_OPEN;		// 隣接エリアバトル・改造
		public const E_QUEST_QUEST_STEP FLEET_UP	= E_QUEST_QUEST_STEP.PART_A_MAPCHANGE_OPEN;	// チャート変更
	}
}

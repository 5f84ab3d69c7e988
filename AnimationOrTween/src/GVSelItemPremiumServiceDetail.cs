/*
 * Builds the detail panel for one premium service. MakeContents reads the
 * GVSPItemPremiumServiceDetail parameter, looks up the service's fixed data and stores the opening
 * screen's mode (PARAM.MODE) in m_eMakeFrom. It then draws a title and hands off to one of three
 * row builders, chosen by the detail's own MODE. Each builder stacks one row per bonus, Y_TERM
 * pixels apart, starting at EXP_Y_1. Each row has a left label plus right-hand labels that depend
 * on m_eMakeFrom (LOGIN, SHOP or PROFILE). m_eMakeFrom must be set before MakeExplain runs,
 * because every builder branches on it.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// The panel has a fixed size of 632 by 282 from CalcWidth/CalcHeight, whatever the number of rows.
/// </summary>
public class GVSelItemPremiumServiceDetail : SelItemBase
{	//- 固定値 -----------------------------------------
	/// <summary>
	/// Position of the title label, relative to this item.
	/// </summary>
	private const int TITLE_X		=	18;
	private const int TITLE_Y		=	11;
	/// <summary>
	/// EXP_X_1 is the x of each row's left label; EXP_X_2 and EXP_X_3 are the x values given to the
	/// InfoWndLblR labels on the same row.
	/// </summary>
	private const int EXP_X_1		=	38;
	private const int EXP_X_2		=	167;
	private const int EXP_X_3		=	22;
	private const int EXP_Y_1		=	44;
	private const int EXP_Y_2		=	77;
	private const int X_BTN			=	570;
	private const int Y_BTN			=	40;
	private const int W_BTN			=	118;
	private const int H_BTN			=	56;
	/// <summary>
	/// Vertical step between rows: row i sits at EXP_Y_1 + i * Y_TERM, so the third row is at 44 +
	/// 2 * 35 = 114.
	/// </summary>
	private const int Y_TERM		=	35;

	//- メンバ変数 -------------------------------------
	private GVWPPremiumService.E_MODE m_eMakeFrom;

	//==========================================================================
	// パブリック関数
	//==========================================================================
	//	スタート
	public void Start()
	{	//- 初期化 -----------------------------------------
	}
	
	//	更新
	new public void Update()
	{	base.Update();
	}

	//	大きさ算出
	public static int CalcWidth()
	{	return( 632 );
	}
	public static int CalcHeight()
	{	return( 282 );
	}
	
	//==========================================================================
	// プライベート関数
	//==========================================================================
	//	中身作成
	protected override void	MakeContents()
	{	GVSPItemPremiumServiceDetail	rParam	=	GetParam< GVSPItemPremiumServiceDetail >();
		// With no parameter, no inner parameter or no fixed data, the panel stays empty, without
		// even a title.
		if( rParam == null )
		{	return;	}
		if( rParam.PARAM == null )
		{	return;	}
		
		S_FIX_PREMIUM_SERVICE	rFixData	=	MgrGVFix.FindDataPremiumService( rParam.PARAM.PREMIUM_SERVICE_ID );
		if( rFixData == null )
		{	return;	}
		
		// This mode records which screen opened the detail. It is separate from rParam.MODE, which
		// picks the title and the row type below.
		m_eMakeFrom		=	rParam.PARAM.MODE;	//-  作成元
		
		//- タイトル -----.
		string		pTitle	=	GetTitle( rParam.MODE );
		MgrWnd.CreateLbl( new InfoWndLbl( pTitle, DefsCol.UI, TITLE_X, TITLE_Y, MgrSystem.FS_W16, this ) );

		//- その他作成 -----.
		MakeExplain( rParam.MODE, rFixData );
	}
	
	//	説明作成
	protected void		MakeExplain( GVSelItemPremiumServiceDetail.E_MODE eMode, S_FIX_PREMIUM_SERVICE rFixData )
	{	if( rFixData == null )
		{	return;	}

		// INVALID, or any value not listed, creates no rows; GetTitle likewise returns an empty
		// title for it.
		switch( eMode )
		{
		case E_MODE.LOGIN:		//- ログインボーナス -
			MakeExplainLogin( rFixData );
			break;
		
		case E_MODE.TIME:		//- 期間限定ブースト -
			MakeExplainTime( rFixData );
			break;
		
		case E_MODE.BUY:		//- 購入時ボーナス -
			MakeExplainBuy( rFixData );
			break;
		}
	}

	//	ログインボーナス説明作成
	protected void		MakeExplainLogin( S_FIX_PREMIUM_SERVICE rFixData )
	{	if( rFixData == null )
		{	return;	}
		
		//- 回数別の期間限定ではないボーナスの総数を取得します -----.
		List< S_FIX_PREMIUM_SERVICE_LOGIN_BONUS >	rKaisuList	=	MgrGVFix.GetArrayPremiumService_LoginBonus()
																										.GetList( rFixData.ID, 1 );
		// For each bonus in the counter-1 list, stores GetTotalCount for the service ID and that
		// bonus's kind, id and count. The SHOP and PROFILE branches later read this list by the
		// row index i of rBonusList.
		List< int >									kRewardCount	=	new List< int >();
		for( int i = 0; i < rKaisuList.Count; ++i )
		{	int	eKind	=	rKaisuList[ i ].BONUS_KIND;
			int	nItem	=	rKaisuList[ i ].BONUS_ID;
			int	nNum	=	rKaisuList[ i ].BONUS_CNT;
			
			int	nTotal	=	MgrGVFix.GetArrayPremiumService_LoginBonus()
									.GetTotalCount( rFixData.ID, eKind, nItem, nNum );
			kRewardCount.Add( nTotal );
		}

		//- 回数別の期間限定ではないボーナス -----.
		int	rKaisu	=	1;
		// Only the LOGIN screen lists the bonuses for the player's current BONUS_COUNTER; the
		// other screens list the counter-1 bonuses. If the player has no record for the service,
		// no rows are drawn.
		if( m_eMakeFrom == GVWPPremiumService.E_MODE.LOGIN )
		{	S_INFO_PREMIUM_SERVICE	rInfo	=	MgrGVPlayer.PREMIUM_SERVICE
															.GetPremiumService( rFixData.ID );
			if( rInfo == null )
			{	return;	}
			
			rKaisu	=	rInfo.BONUS_COUNTER;
		}
				
		//- 回数別の期間限定ではないボーナス一覧を取得します -----.
		List< S_FIX_PREMIUM_SERVICE_LOGIN_BONUS >	rBonusList	=	MgrGVFix.GetArrayPremiumService_LoginBonus()
																						.GetList( rFixData.ID, rKaisu );
		// Offset added to EXP_Y_1 for each row; it grows by Y_TERM per row.
		int	rPosY	=	0;
		for( int i = 0; i < rBonusList.Count; ++i )
		{	//- 報酬名称 -----.
			string	rTxt	=	UtilPReward.FixToString( rBonusList[ i ] );
			MgrWnd.CreateLbl( new InfoWndLbl( rTxt, DefsCol.UI, EXP_X_1, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			
			// The right-hand text depends on the opening screen: LOGIN shows a blue "got item"
			// message, while SHOP and PROFILE show the total day count from kRewardCount.
			if( m_eMakeFrom == GVWPPremiumService.E_MODE.LOGIN )
			{	rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_GETITEM );
				MgrWnd.CreateLbl( new InfoWndLblR( rTxt, DefsCol.UI_BLUE, EXP_X_3, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			}
			else if( m_eMakeFrom == GVWPPremiumService.E_MODE.SHOP )
			{	int	nKaisu	=	kRewardCount[ i ];
				rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_DAYCOUNT, nKaisu );
				MgrWnd.CreateLbl( new InfoWndLblR( rTxt, DefsCol.UI, EXP_X_2, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			}
			else if( m_eMakeFrom == GVWPPremiumService.E_MODE.PROFILE )
			{	int	nKaisu	=	kRewardCount[ i ];
				rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_DAYCOUNT, nKaisu );
				MgrWnd.CreateLbl( new InfoWndLblR( rTxt, DefsCol.UI, EXP_X_2, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );

				S_INFO_PREMIUM_SERVICE	rInfo	=	MgrGVPlayer.PREMIUM_SERVICE
																.GetPremiumService( rFixData.ID );
				// A missing player record ends drawing here, after this row's labels but before
				// the days-left label and any later rows.
				if( rInfo == null )
				{	return;	}

				// Days left is the total minus the player's counter. For example, a total of 7
				// with counter 3 shows 4 in blue; a counter of 7 or more is clamped to 0 and shown
				// in red.
				int		nLeft	=	nKaisu - rInfo.BONUS_COUNTER;
				Color	uColor	=	DefsCol.UI_BLUE;
				if( nLeft <= 0 )
				{	nLeft	=	0;
					uColor	=	DefsCol.UI_RED;
				}
				
				rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_DAYSLEFT, nLeft );
				MgrWnd.CreateLbl( new InfoWndLblR( rTxt, uColor, EXP_X_3, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			}
			
			rPosY +=	Y_TERM;
		}
	}
	
	//	購入時ボーナス作成
	protected void		MakeExplainBuy( S_FIX_PREMIUM_SERVICE rFixData )
	{	if( rFixData == null )
		{	return;	}
		
		//- 購入時ボーナス一覧を取得します -----.
		List< S_FIX_PREMIUM_SERVICE_LOGIN_BONUS >	rBonusList	=	MgrGVFix.GetArrayPremiumService_LoginBonus()
																						.GetList( rFixData.ID, 0 );
		int	rPosY	=	0;
		for( int i = 0; i < rBonusList.Count; ++i )
		{	//- 報酬名称 -----.
			string	rTxt	=	UtilPReward.FixToString( rBonusList[ i ] );
			MgrWnd.CreateLbl( new InfoWndLbl( rTxt, DefsCol.UI, EXP_X_1, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			
			rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_ONETIME );
			MgrWnd.CreateLbl( new InfoWndLblR( rTxt, DefsCol.UI, EXP_X_2, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			
			// Only the PROFILE screen adds the red "reward received" label next to each one-time
			// bonus.
			if( m_eMakeFrom == GVWPPremiumService.E_MODE.PROFILE )
			{	rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_GOTREWARD );
				MgrWnd.CreateLbl( new InfoWndLblR( rTxt, DefsCol.UI_RED, EXP_X_3, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			}
			
			rPosY +=	Y_TERM;
		}
	}

	//	期間限定ボーナス説明作成
	protected void		MakeExplainTime( S_FIX_PREMIUM_SERVICE rFixData )
	{	if( rFixData == null )
		{	return;	}

		int	rPosY	=	0;
		// Reads six fixed slots of kind and effect. A kind of 0 is skipped without advancing
		// rPosY, so the rows stay packed: with kinds {3, 0, 5, 0, 0, 0}, slots 0 and 2 are drawn
		// at y 44 and 79.
		for( int i = 0; i < 6; ++i )
		{	int	eKind	=	rFixData.TIME_SERVICE_KIND[ i ];
			int	nAddVal	=	rFixData.TIME_SERVICE_EFFECT[ i ];
			if( eKind == 0 )
			{	continue;	}

			//- ボーナス種別・内容 -----.
			string	rTxt	=	GetTimeEffect( ( E_REWARD_LIMITED_TIME_BOOST )eKind, nAddVal );
			MgrWnd.CreateLbl( new InfoWndLbl( rTxt, DefsCol.UI, EXP_X_1, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );

			// SHOP shows the effective-period text at EXP_X_2; every other screen shows a blue
			// "effective" text at EXP_X_3.
			if( m_eMakeFrom == GVWPPremiumService.E_MODE.SHOP )
			{	rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_EFFECTIVE_PERIOD );
				MgrWnd.CreateLbl( new InfoWndLblR( rTxt, DefsCol.UI, EXP_X_2, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			}
			else
			{	rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_EFFECTIVE );
				MgrWnd.CreateLbl( new InfoWndLblR( rTxt, DefsCol.UI_BLUE, EXP_X_3, EXP_Y_1 + rPosY, MgrSystem.FS_W16, this ) );
			}
			
			rPosY	+=	Y_TERM;
		}
	}
	
	//	タイトル取得
	protected string	GetTitle( GVSelItemPremiumServiceDetail.E_MODE eMode )
	{	string	rTitle	=	string.Empty;
		
		// Only LOGIN, TIME and BUY get a message; any other mode returns the empty string.
		switch( eMode )
		{
		case E_MODE.LOGIN:
			rTitle	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_LOGINBONUS );
			break;
		
		case E_MODE.TIME:
			rTitle	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_LIMITED_TIME_BOOST );
			break;
		
		case E_MODE.BUY:
			rTitle	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_PURCHASEBONUS );
			break;
		}

		return( rTitle );
	}
	
	//	期間限定ボーナス文言
	protected string	GetTimeEffect( E_REWARD_LIMITED_TIME_BOOST eType, int nVal )
	{	string	rRet	=	string.Empty;

		// A kind not listed here returns an empty string, which still takes up a row in
		// MakeExplainTime.
		switch( eType )
		{
		case E_REWARD_LIMITED_TIME_BOOST.DEED_PLUS:		//- 偉業補正
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_DEED_PLUS, nVal );
			break;

		case E_REWARD_LIMITED_TIME_BOOST.BTL_MATERIAL:	//- 戦闘報酬（素材）
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_BTL_MATERIAL, nVal );
			break;
		
		case E_REWARD_LIMITED_TIME_BOOST.BTL_NP:		//- 戦闘報酬（貢献値）
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_BTL_NP, nVal );
			break;
		
		case E_REWARD_LIMITED_TIME_BOOST.BTL_SILVER:	//- 戦闘報酬（金）
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_BTL_SILVER, nVal );
			break;
		
		case E_REWARD_LIMITED_TIME_BOOST.BTL_DANGER_DOWN:	//- 戦闘危険値減少
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_DANGER_DOWN, nVal );
			break;
		
		case E_REWARD_LIMITED_TIME_BOOST.DIG_UP:		//- 発掘回数増加
			{	string nMag = string.Format( "{0:F1}", nVal / 100f );
				rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_EXCAVATION_UP, nMag );
			}
			break;
		
		case E_REWARD_LIMITED_TIME_BOOST.STAY_DAVINCI:	//- ダヴィンチ滞在ターン
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_VINCI_STAY, nVal );
			break;
		
		case E_REWARD_LIMITED_TIME_BOOST.BRING_COST:	//- 鍛錬経験値消費コスト削減
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_TRAIN_COST, nVal );
			break;
		
		case E_REWARD_LIMITED_TIME_BOOST.BRING_EXP:		//- 鍛錬経験値増加
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_TRAIN_EXP, ( string.Format( "{0:F1}", nVal / 100f ) ));
			break;

		case E_REWARD_LIMITED_TIME_BOOST.DAVINCI_COST:	//- ダヴィンチの錬成コスト削減
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_VINCI_COST, nVal );
			break;

		case E_REWARD_LIMITED_TIME_BOOST.DAVINCI_PROB:	//- ダヴィンチの錬成命中率
			rRet	=	MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_BOOST_VINCI_RATE, nVal );
			break;
		}

		return( rRet );
	}
	

	/// <summary>
	/// Chooses the title and the row type; INVALID draws rows of no kind.
	/// </summary>
	public enum E_MODE	//- 表示モード -
	{	INVALID	=		0,

		TIME	=		1,	//- 期間限定ブースト
		LOGIN	=		2,	//- ログインボーナス
		BUY		=		3,	//- 購入時ボーナス
	}
}

/*
 * Draws one row of a present-style list and tracks a check mark for it. MakeContents passes the
 * parameter's ID to SetParam and then, based on FLAG, draws the reward icon, name and reason.
 * PRESENT rows also get a check mark and a date/sender footer, PREMIUM_REWARD rows a probability
 * line and MATCH_REWARD rows a score. Only PRESENT, TOOL_REWARD and MATCH_REWARD get a layer
 * button. For PRESENT, pressing it toggles CHECK; SetCheck sets CHECK to true from outside. Both
 * only raise m_bInvalidateCheck, and the next Update redraws the check sprite. IS_EMPTY reports
 * rows whose ID is 0.
 */
using System;
using UnityEngine;

/// <summary>
/// The row has a fixed size of 418 by 115 from CalcWidth/CalcHeight.
/// </summary>
public class GVSelItemPresent : SelItemBase
{	//==========================================================================
	// 定数
	//==========================================================================
	private const int		ICON_SIZE			= 64;		//- アイコンサイズ
	private const int		ICON_SIZE_S			= 48;		//- アイコンサイズ(小)
	/// <summary>
	/// Officer faces and category-6 items are drawn at 70 pixels instead of ICON_SIZE.
	/// </summary>
	private const int		OFFICER_ICON_SIZE	= 70;		//- オフィサーアイコンサイズ
	private const int		NAME_POS_X			= 88;		//- 名前X位置
	private const int		NAME_POS_Y			= 10;		//- 名前Y位置
	private const int		EXPLAIN_POS_X		= 88;		//- 説明X位置
	private const int		EXPLAIN_POS_Y		= 35;		//- 説明Y位置
	private const int		ICON_POS_X			= 10;		//- アイコンX位置
	private const int		ICON_POS_Y			= 10;		//- アイコンY位置
	/// <summary>
	/// Offsets of the count overlay, placed inside the icon window.
	/// </summary>
	private const int		NUM_POS_BTM_X		= 8;		//- ナンバーX位置
	private const int		NUM_POS_BTM_Y		= 8;		//- ナンバーY位置
	private const int		FOOTER_X			= 10;		//- フッターX位置
	private const int		FOOTER_Y			= 83;		//- フッターY位置


	//==========================================================================
	// メンバ変数
	//==========================================================================
	private		int		ID_WND_CHK				=	MgrWnd.GetNewWindowID();
	/// <summary>
	/// Set by SetCheck and onCommandLayer, and cleared by Update once the check sprite is rebuilt.
	/// </summary>
	private		bool	m_bInvalidateCheck;
	/// <summary>
	/// Set to true when the parameter ID is 0; no code here resets it to false.
	/// </summary>
	private bool	m_bEmptyPresent;

	public bool IS_EMPTY { get { return m_bEmptyPresent; } }

	//==========================================================================
	// パブリック関数
	//==========================================================================
	//	スタート
	public void Start()
	{	base.Start();
	}
	
	//	更新
	public void Update()
	{	base.Update();
		// The flag is cleared before MakeCheck, so one change leads to exactly one redraw.
		if( m_bInvalidateCheck == true )
		{	m_bInvalidateCheck = false;
			MakeCheck();
		}
	}

	//	大きさ算出
	public static int CalcWidth()
	{	return( 418 );
	}
	public static int CalcHeight()
	{	return( 115 );
	}
	
	//	外部からのチェック状態設定
	public void	SetCheck()
	{	GVSPItemPresent	rParam	=	GetParam< GVSPItemPresent >();
		// Sets CHECK to true instead of toggling it; the sprite changes on the next Update, not
		// here.
		rParam.CHECK	=	true;
		m_bInvalidateCheck	=	true;
	}
	
	//==========================================================================
	// プライベート関数
	//==========================================================================
	//	Ｌａｙｅｒボタン作成
	protected override void		MakeLayerButton()
	{	GVSPItemPresent		rParam	=	GetParam< GVSPItemPresent >();
		// PREMIUM_REWARD and any other flag get no layer button, so onCommandLayer never fires for
		// them.
		switch( rParam.FLAG )
		{
		case GVSPItemPresent.E_FLAG.PRESENT:		//- プレゼント
		case GVSPItemPresent.E_FLAG.TOOL_REWARD:	//- キャンペーンガチャ（エキストラ）
		case GVSPItemPresent.E_FLAG.MATCH_REWARD:	//- マラソンランキング
			base.MakeLayerButton();
			break;
		}
	}

	//	中身作成
	protected override void	MakeContents()
	{	GVSPItemPresent		rParam	=	GetParam< GVSPItemPresent >();
		SetParam( rParam.ID );
		
		switch( rParam.FLAG )
		{
		case GVSPItemPresent.E_FLAG.PRESENT:		//- プレゼント
			MakePresentBoxItem( rParam );		//- プレゼントボックス項目
			MakeCheck();						//- チェック
			MakeCommonFooter( rParam );			//- フッター作成
			break;
			
		case GVSPItemPresent.E_FLAG.TOOL_REWARD:	//- キャンペーンガチャ
			MakePresentBoxItem( rParam );		//- プレゼントボックス項目
			break;
		
		case GVSPItemPresent.E_FLAG.PREMIUM_REWARD:	//- 前哨戦景品 
			MakePresentBoxItem( rParam );		//- プレゼントボックス項目
			MakePremiumProb( rParam );			//- USA確率
			break;
		
		case GVSPItemPresent.E_FLAG.MATCH_REWARD:	//- マラソンランキング
			MakePresentBoxItem( rParam );		//- プレゼントボックス項目
			MakeScore( rParam );				//- スコア
			break;
		}
	}
	
	//	チェック作成
	protected void		MakeCheck()
	{	GVSPItemPresent		rParam	=	GetParam< GVSPItemPresent >();
		// Removes the previous sprite with the same ID first, so turning the mark on again never
		// stacks copies and turning it off leaves nothing. The mark is drawn at (60, 46).
		MgrWnd.FindDestroy( ID_WND_CHK );
		if( rParam.CHECK == true )
		{	MgrWnd.CreateSpr( new IWIconSpr_SP( ID_WND_CHK, (ICON_SIZE -4), (ICON_SIZE -18), 6, this )
				{	CHILD_TYPE	=	InfoWnd.E_CHILD_TYPE.SLAVE }
			);
		}
	}
	
	//	アイテム受け取り時の共通フッター文字列作成
	protected void		MakeCommonFooter( GVSPItemPresent _rData )
	{	if( _rData.ID == 0 )
		{	m_bEmptyPresent	=	true;
			return;
		}

		Color	uColor	=	Color.blue;
		string	rTxt	=	_rData.DATE + "　" + _rData.SENDER;
				
		// When DELETE_FLAG is positive and the present is at least 46 days old, the footer becomes
		// a red warning with a limit of the receive date plus 60 days. For example, a present
		// received 50 days ago warns of a limit 10 days from now. Otherwise the footer is the blue
		// date, a full-width space and the sender.
		if( _rData.DELETE_FLAG > 0 )
		{	DateTime kReceive	=	Util.StrToDate( _rData.DATE );
			TimeSpan kSpan		=	DateTime.Now - kReceive;
			if( kSpan.Days >= 46 )
			{	DateTime	kLimit	=	kReceive.AddDays( 60 );
				string		rLimit	=	kLimit.ToString( "yyyy-MM-dd HH:mm:ss" );
				rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_WARNING_001, rLimit );
				uColor	=	Color.red;
			}

		}
		
		int	nFS	=	MgrSystem.FS_W16;
		InfoWndLbl rLbl = new InfoWndLbl( rTxt, uColor, FOOTER_X, FOOTER_Y, nFS, this );
		MgrWnd.CreateLbl( rLbl );
	}

	//	プレゼントボックス項目作成
	protected void		MakePresentBoxItem( GVSPItemPresent _rData )
	{	if( _rData.ID == 0 )
		{	m_bEmptyPresent	=	true;
			return;
		}
		
		WndBase		rIcon	=	null;
		
		//- アイコン -----.
		//- アイテムをオフィサータイプに変更し、アイテムがオフィサーのアイコンを出すように変更 -
		if( _rData.TYPE == E_REWARD_TYPE.OFFICER )
		{	S_FIX_CARD	kFixCard	=	MgrGVFix.FindDataCard( _rData.DETAIL_ID );
			if( kFixCard == null )
			{	return;	}
					
			MgrWnd.CreateWindow< GVWndFFace >( new InfoWnd( ICON_POS_X, ICON_POS_Y
						, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, this ) {	PARAM = new GVWPFFace( kFixCard.IMAGE_ID, kFixCard.RANK, 0, 0, true, false, E_BATTLE_SIDE.INVALID ) } );
		}
		else
		{	int					nId		=	_rData.DETAIL_ID;
			InfoWndSprite		rSprDat	=	DefsReward.GetRewardIcon( ( int )_rData.TYPE, nId, this );
			rSprDat.X			=	ICON_POS_X;
			rSprDat.Y			=	ICON_POS_Y;
			rSprDat.WIDTH		=	ICON_SIZE;
			rSprDat.HEIGHT		=	ICON_SIZE;
			
			// For items, category 6 (marked in the comment) uses a face window at officer size and
			// other items use a still frame. If the item's fixed data is missing, rIcon stays
			// null, so no count overlay is added.
			if( _rData.TYPE == E_REWARD_TYPE.ITEM )
			{	S_FIX_ITEM	kFixItem	=	MgrGVFix.FindDataItem( nId );
				if( kFixItem != null )
				{	if( kFixItem.CATEGORY == 6 )	//- ageぬいぐるみ
					{	rSprDat.PARAM	=	new GVWPFFace( kFixItem.IMAGE_ID, kFixItem.POWER, 0, 0, true, false, E_BATTLE_SIDE.INVALID );
						rSprDat.WIDTH	=	OFFICER_ICON_SIZE;
						rSprDat.HEIGHT	=	OFFICER_ICON_SIZE;
						rIcon	=	GVWndFFace.CreateFunc( rSprDat );
					}
					else
					{	rSprDat.PARAM	=	new GVWPFStill( GVWPFStill.E_FRAME.NONE, true );
						rIcon	=	GVWndFStill.CreateFunc( rSprDat );
					}
				}
			}
			else
			{	rSprDat.PARAM	=	new GVWPFStill( GVWPFStill.E_FRAME.NONE, true );
				rIcon	=	GVWndFStill.CreateFunc( rSprDat );
			}
		}
		
		//- アイテム数 -----.
		if( _rData.TYPE == E_REWARD_TYPE.ITEM && rIcon != null )
		{	int	nPosX	=	NUM_POS_BTM_X;
			int	nPosY	=	NUM_POS_BTM_Y;
			
			S_FIX_ITEM	kFixItem	=	MgrGVFix.FindDataItem( _rData.DETAIL_ID );
			if( kFixItem != null )
			{	//- アイテムがオフィサーのアイコン数の位置を変更 -
				if( kFixItem.CATEGORY == 6 )	//- ageぬいぐるみ
				{	nPosX	=	2;
					nPosY	=	2;
				}
			}
			
			MgrWnd.CreateWindow< GVChildNumberDisplay >( new InfoWndRB( MgrWnd.GetNewWindowID(), nPosX, nPosY
						, GVChildNumberDisplay.CalcWidth( _rData.NUM ), GVChildNumberDisplay.CalcHeight( _rData.NUM ), rIcon )
					{	CHILD_TYPE	=	InfoWnd.E_CHILD_TYPE.SLAVE, PARAM = _rData.NUM } );
		}
		
		
		//- 名前・説明作成 -----.
		if( _rData.TYPE == E_REWARD_TYPE.OFFICER )
		{	S_FIX_CARD	kFixCard	=	MgrGVFix.FindDataCard( _rData.DETAIL_ID );
			if( kFixCard == null )
			{	return;	}

			S_FIX_OFFICER	kFixOfficer	=	MgrGVFix.FindDataOfficer( kFixCard.OFFICER_ID );
			if( kFixOfficer == null )
			{	return;	}
						
			string	rName	=	kFixOfficer.NAME_FULL;
			MgrWnd.CreateLbl( new InfoWndLbl( rName, DefsCol.UI, NAME_POS_X, NAME_POS_Y, MgrSystem.FS_W16, this ) );
		}
		else
		{	string	rName	=	DefsReward.GetRewardNameWithNum( ( int )_rData.TYPE, _rData.DETAIL_ID, _rData.NUM, false );
			MgrWnd.CreateLbl( new InfoWndLbl( rName, DefsCol.UI, NAME_POS_X, NAME_POS_Y, MgrSystem.FS_W16, this ) );
		}
		
		// The reason uses the same explain position that MakePremiumProb and MakeScore draw their
		// lines at.
		MgrWnd.CreateLbl( new InfoWndLbl( _rData.REASON_STR, DefsCol.UI, NAME_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this ) );
	}

	//	割合作成
	protected void		MakeProb( GVSPItemPresent _rData )
	{	string		nRageStr	=	string.Format( "{0:F1}", _rData.PROB_PER100 );
		string		rTxt		=	MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CAMPAIGN_03, nRageStr );
		InfoWndLbl	rLbl		=	new InfoWndLbl( rTxt, DefsCol.UI, NAME_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( rLbl );
	}
	
	//	割合作成
	protected void		MakePremiumProb( GVSPItemPresent _rData )
	{	S_FIX_CARD kFixCard = MgrGVFix.FindDataCard( _rData.PREMIUM_CARD_ID );
		if( kFixCard == null )
		{	return;	}
		
		// PROB_PER100 is shown with one decimal, so 12.345 becomes "12.3".
		string		nRageStr	=	string.Format( "{0:F1}", _rData.PROB_PER100 );
		string		rTxt		=	MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CAMPAIGN_05, kFixCard.GetAwakeRankStr(), kFixCard.GetShortName(), nRageStr );
		InfoWndLbl	rLbl		=	new InfoWndLbl( rTxt, DefsCol.UI, NAME_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( rLbl );
	}
	
	//	スコア作成
	protected void		MakeScore( GVSPItemPresent _rData )
	{	//- スコア -----.
		string	rTxt	=	MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_29 );
		// The score text is the profile message followed directly by PROB.
		rTxt	+=	_rData.PROB;
		MgrWnd.CreateLbl( new InfoWndLbl( rTxt, DefsCol.UI, NAME_POS_X, EXPLAIN_POS_Y, MgrSystem.FS_W16, this ) );
		
		// The "already acquired" label goes in the footer position, which MATCH_REWARD rows do not
		// otherwise use.
		if( _rData.GAIN == true )
		{	//- 獲得済み表示 -----.
			rTxt	=	MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ALREADY );
			MgrWnd.CreateLbl( new InfoWndLbl( rTxt, DefsCol.UI_BLUE, FOOTER_X, FOOTER_Y, MgrSystem.FS_W16, this ) );
		}
	}

	//	コマンド処理
	protected override void		onCommandLayer()
	{	GVSPItemPresent	rParam	=	GetParam< GVSPItemPresent >();
		switch( rParam.FLAG )
		{
		case GVSPItemPresent.E_FLAG.PRESENT:		//- プレゼント
			{	GVSPItemPresent	rParam2	=	GetParam< GVSPItemPresent >();
				// Flips CHECK; the sprite is redrawn by Update through m_bInvalidateCheck.
				rParam2.CHECK			=	rParam2.CHECK ? false : true;
				m_bInvalidateCheck		=	true;
			}
			break;
		}
	}
}

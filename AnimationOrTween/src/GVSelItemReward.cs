/*
 * Builds one fixed-size reward row, 277 by 87, in a selection list. MakeContents reads the
 * GVSPItemReward parameter and picks one builder from the first reward flag that is set. Each
 * builder puts a 64-pixel icon at (10,10) under the shared ID_STILL window id, with labels at x
 * 87. When the row appears, OnAppear finds that icon by the same id and pops it with a scale
 * animation and a sound.
 */
using UnityEngine;

/// 報酬用 選択アイテム
public class GVSelItemReward : SelItemBase
{
	/// <summary>
	/// One window id per row instance; every icon builder below creates its icon with it, and
	/// OnAppear looks the icon up by it.
	/// </summary>
	int ID_STILL = MgrWnd.GetNewWindowID();

	/// 初期化
	public GVSelItemReward()
	{
	}

	// Use this for initialization
	public void Start()
	{
		base.Start();
	}

	/// 更新
	public void Update()
	{
		base.Update();
	}

	/// 横幅
	public static int CalcWidth()
	{
		return 277;
	}

	/// 高さ
	public static int CalcHeight()
	{
		return 87;
	}

	/// 中身
	protected override void MakeContents()
	{
		GVSPItemReward rPrm = GetParam<GVSPItemReward>() ;
		
		SetParam( rPrm.ID );

		// Flags are tested in this order and only the first one set builds content, so a reward
		// with both SILVER and FOOD shows only the funds row. If none is set nothing is drawn, but
		// ChangeBack still runs. VAL is the shown amount for point rewards but a lookup key for
		// parts and treasure boxes.
		if ( rPrm.IsFlagOn( E_FLAG_GR.SILVER ) )				{ MakePoint( 206, E_SYS_MES.Info_MSG_INFO_GOLD, rPrm.VAL ); }	/// 資金
		else if ( rPrm.IsFlagOn( E_FLAG_GR.MATERIAL ) )			{ MakePoint( 208, E_SYS_MES.Info_INFO_SHIP_MATERIALS, rPrm.VAL ); }	/// 船材
		else if ( rPrm.IsFlagOn( E_FLAG_GR.FOOD ) )				{ MakePoint( 216, E_SYS_MES.Info_MSG_INFO_FOOD, rPrm.VAL ); }	/// 食料
		else if ( rPrm.IsFlagOn( E_FLAG_GR.NP ) )				{ MakePoint( 210, E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT, rPrm.VAL ); }	/// 航海ポイント
		else if ( rPrm.IsFlagOn( E_FLAG_GR.PARTS ) )			{ MakeParts() ; }															/// 船パーツ
		else if ( rPrm.IsFlagOn( E_FLAG_GR.TREASURE_MAP ) )		{ MakeTreasureMap( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP, rPrm.VAL ); }	/// 宝の地図
		else if ( rPrm.IsFlagOn( E_FLAG_GR.TREASURE_BOX ) )		{ MakeTreasureBox( rPrm.VAL ); }	/// 宝箱
		else if ( rPrm.IsFlagOn( E_FLAG_GR.SEASON_CP_ITEM ) )	{ MakePoint( 348, E_SYS_MES.Sc_Msg_MSG_SEASON_CP_EXCHANGE_PRICE, rPrm.VAL ); }	/// SP交換アイテム
		else if ( rPrm.IsFlagOn( E_FLAG_GR.BOSS_PIECE ) )		{ MakePoint( 360, E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BOSS_PIECE, rPrm.VAL ); }	/// ボスのかけら
		else if ( rPrm.IsFlagOn( E_FLAG_GR.CATE_SAUCE1 ) )		{ MakePoint( 368, E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_RED, rPrm.VAL ); }	/// 古代遺跡ケチャップ赤
		else if ( rPrm.IsFlagOn( E_FLAG_GR.CATE_SAUCE2 ) )		{ MakePoint( 369, E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_YELLOW, rPrm.VAL ); }	/// 古代遺跡ケチャップ黄
		else if ( rPrm.IsFlagOn( E_FLAG_GR.CATE_SAUCE3 ) )		{ MakePoint( 370, E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_GREEN, rPrm.VAL ); }	/// 古代遺跡ケチャップ緑
		else if ( rPrm.IsFlagOn( E_FLAG_GR.CATE_BOOK ) )		{ MakePoint( 367, E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_ITEM_HURRY, rPrm.VAL ); }	/// 古代遺跡本
		else if ( rPrm.IsFlagOn( E_FLAG_GR.CATE_BRIGHT ) )		{ MakePoint( 366, E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_ITEM_UPGRADE, rPrm.VAL ); }	/// 古代遺跡レンズ
		
		ChangeBack() ;
	}

	/// 出現した時の追加演出
	protected override void OnAppear()
	{
		// If no window has ID_STILL, as when a parts or treasure-box lookup returned early, or
		// that window isn't a GVWndFStill, the as-cast yields null and the pop and sound are
		// skipped.
		GVWndFStill rStill = MgrWnd.Find( ID_STILL ) as GVWndFStill ;
		if ( rStill != null )
		{
			rStill.ScaleAnime( 1.15f, 0.5f ) ;
			MgrGVSE.Play( E_SE.MARKET ) ;
		}
	}

	/// ポイント系 生成
	protected void MakePoint( int nIconID, E_SYS_MES eMes, int nVal )
	{
		// Frameless GVWndFStill icon; the title goes at (87,10) and the formatted amount beneath
		// it at (87,35).
		GVWndFStill.CreateFunc( new IWIconSpr( ID_STILL, nIconID, 10, 10, 64, 64, this ){
			PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 )
		} ) ;

		int nTX = 87 ; int nTY = 10 ;
		string strMes = MgrGVFix.GetMes( eMes ) ;
		InfoWndLbl rInfo = new InfoWndLbl( strMes, DefsCol.UI, nTX, nTY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo ) ;

		int nVX = 87 ; int nVY = 35;
		string strVal = Util.NumToFormatedString(nVal) ;
		InfoWndLbl rInfo2 = new InfoWndLbl( strVal, DefsCol.UI, nVX, nVY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo2 ) ;
	}

	/// ポイント系 生成
	protected void MakePoint( int nIconID, System.String strMes, int nVal )
	{
		GVWndFStill.CreateFunc( new IWIconSpr( ID_STILL, nIconID, 10, 10, 64, 64, this ){
			PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 )
		} ) ;

		int nTX = 87 ; int nTY = 10 ;
		string strMes2 = strMes ;
		InfoWndLbl rInfo = new InfoWndLbl( strMes2, DefsCol.UI, nTX, nTY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo ) ;

		int nVX = 87 ; int nVY = 35;
		string strVal = Util.NumToFormatedString(nVal) ;
		InfoWndLbl rInfo2 = new InfoWndLbl( strVal, DefsCol.UI, nVX, nVY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo2 ) ;
	}
	
	/// 船パーツ
	protected void MakeParts()
	{
		GVSPItemReward rPrm = GetParam<GVSPItemReward>() ;
		// Here VAL is a ship-parts ID, not an amount; an unknown ID leaves the row with no icon or
		// label.
		S_FIX_SHIP_PARTS rParts = MgrGVFix.FindDataShipParts( rPrm.VAL ) ;
		if ( rParts == null )	{ return ; }
		
		// Uses the part's own image, and only a name label follows, with no count line.
		GVWndFStill.CreateFunc( new IWShipPartSpr( ID_STILL, rParts.IMAGE_ID, 10, 10, 64, 64, this ){
			PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 )
		} ) ;

		int nTX = 87 ; int nTY = 10 ;
		string strMes = rParts.NAME ;
		InfoWndLbl rInfo = new InfoWndLbl( strMes, DefsCol.UI, nTX, nTY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo ) ;
	}

	/// 宝の地図
	protected void MakeTreasureMap( E_SYS_MES eMes, int nVal )
	{
		// Treasure maps always use the fixed item image 121, and VAL is shown as the count.
		GVWndFStill.CreateFunc( new IWItemSpr( ID_STILL, 121, 10, 10, 64, 64, this ){
			PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 )
		} ) ;
		
		int nTX = 87 ; int nTY = 10 ;
		string strMes = MgrGVFix.GetMes( eMes ) ;
		InfoWndLbl rInfo = new InfoWndLbl( strMes, DefsCol.UI, nTX, nTY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo ) ;

		int nVX = 87 ; int nVY = 35;
		string strVal = Util.NumToFormatedString(nVal) ;
		InfoWndLbl rInfo2 = new InfoWndLbl( strVal, DefsCol.UI, nVX, nVY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo2 ) ;
	}

	/// 宝箱
	protected void MakeTreasureBox( int nVal )
	{
		Debug.Log("nVal" + nVal) ;

		// データ取得
		S_FIX_TREASURE_UNLOCK rData = MgrGVFix.FindDataTreasureUnlock( nVal ) ;
		// Here VAL is a treasure-unlock key; without data the row stays empty.
		if ( rData == null )	{ return ; }

		// WindowRxIDで宝箱を区別する
		int nID = rData.ID ;
		int nWindowRxID = 356 ;
		// The record's ID is read as a treasure kind to pick the icon: small box 356, middle box
		// 358, and large box and every ship kind 357. Any other ID keeps the initial 356.
		switch ( (E_SEA_SEARCH_TREASURE_KIND)nID )
		{
		case E_SEA_SEARCH_TREASURE_KIND.SMALL_TREASURE_BOX:		nWindowRxID = 356 ; break ;
		case E_SEA_SEARCH_TREASURE_KIND.MIDDLE_TREASURE_BOX:	nWindowRxID = 358 ; break ;
		case E_SEA_SEARCH_TREASURE_KIND.LARGE_TREASURE_BOX:
		case E_SEA_SEARCH_TREASURE_KIND.SMALL_SHIP:
		case E_SEA_SEARCH_TREASURE_KIND.MIDDLE_SHIP:
		case E_SEA_SEARCH_TREASURE_KIND.LARGE_SHIP:
		case E_SEA_SEARCH_TREASURE_KIND.FAMOUS_SHIP:			nWindowRxID = 357 ; break ;
		default:												break ;
		}

		// Made with MgrWnd.CreateSpr rather than in a GVWndFStill frame, but still under ID_STILL.
		IWIconSpr rSpr = new IWIconSpr( ID_STILL, nWindowRxID, 10, 10, 64, 64, this ) ;
		MgrWnd.CreateSpr( rSpr ) ;

		int nTX = 87 ; int nTY = 10 ;
		string strMes = rData.NAME ;
		InfoWndLbl rInfo = new InfoWndLbl( strMes, DefsCol.UI, nTX, nTY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo ) ;

		int nVX = 87 ; int nVY = 35;
		// The count always shows 1, whatever VAL is, since VAL served as the lookup key.
		int nNum = 1 ;
		string strVal = Util.NumToFormatedString(nNum) ;
		InfoWndLbl rInfo2 = new InfoWndLbl( strVal, DefsCol.UI, nVX, nVY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rInfo2 ) ;
	}
}

/*
 * Draws one rental ship row showing a ship image, the ship's own name and its base name, the
 * owning player's name and level, and a friend icon. The player ID stored as the row param is the
 * key for the rental list lookups of name and level, the guild boss overlord check, and
 * GetPlayerID. Check shows or clears the per-row selection frame like the other list rows.
 */
using UnityEngine;

public class GVSelItemRental : SelItemBase
{
	//===================================================
	//
	//						Variables
	//
	//===================================================
	protected int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
	
	protected int X_STILL = 10;
	protected int Y_STILL = 10;
	protected int SIZE_STILL = 62;
	
	protected int X_TEXT = 88;
	protected int Y_LINE1 = 10;
	protected int Y_LINE2 = 35;
	protected int Y_LINE3 = 60;
	protected int X_LV = 298;
	
	protected int X_FRIEND_ICON = 328;
	protected int Y_FRIEND_ICON = 23;
	
	//===================================================
	//
	//						  Methods
	//
	//===================================================
	///  ctor
	public GVSelItemRental()
	{
	}

	/// <summary>	描画時の横サイズ	</summary>
	static public int CalcWidth()
	{
		return 385;
	}
		
	/// <summary>	描画時の縦のサイズ	</summary>
	static public int CalcHeight()
	{
		return 90;
	}
	
	/// <summary>	レンタル項目描画	</summary>
	protected override void MakeContents()
	{
		GVSPItemRental cParam = GetParam<GVSPItemRental>();
		
		SetParam( cParam.ID );
		
		S_FIX_SHIP_BASE shipBase = MgrGVFix.FindDataShipBase( cParam.SHIP_KIND );
		// With no ship base data the row keeps its param but draws nothing.
		if( shipBase == null )
		{
			return;
		}
		GVWndFStill.CreateFunc( new IWShipSpr((int)shipBase.IMAGE_ID,
										X_STILL, Y_STILL, SIZE_STILL, SIZE_STILL, this){
										PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ALLY, true )});
		InfoWndLbl lbl1 = new InfoWndLbl( cParam.SHIP_NAME ,DefsCol.UI, X_TEXT, Y_LINE1, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl( lbl1 );
		InfoWndLbl lbl2 = new InfoWndLbl( shipBase.NAME ,DefsCol.UI, X_TEXT, Y_LINE2, 
				MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl( lbl2 );
		string player = MgrGVPlayer.RENTAL_LIST.GetName( cParam.ID );
		InfoWndLbl LblPl = new InfoWndLbl( player, DefsCol.UI,X_TEXT, Y_LINE3, MgrSystem.FS_W16, this);
		// For players in the overlord list, the name label starts 25 pixels further right, and the
		// created label is then handed to SetOverLordIcon.
		if( MgrGVPlayer.GUILD_BOSS.IsInOverLordList( (int)cParam.ID ) == true )
		{
			LblPl.X += 25;
		}
		WndBase overlordObj = MgrWnd.CreateLbl( LblPl );
		if( MgrGVPlayer.GUILD_BOSS.IsInOverLordList( (int)cParam.ID ) == true ) {
			MgrGVPlayer.GUILD_BOSS.SetOverLordIcon( overlordObj );
		}

		int lv = MgrGVPlayer.RENTAL_LIST.GetLevel( cParam.ID );
		string strLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, lv.ToString() ) ;
		InfoWndLbl lblLv = new InfoWndLbl( strLv ,DefsCol.UI ,X_LV, Y_LINE3, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl( lblLv );

		// The friend icon is drawn only for friend entries.
		if( cParam.FRIEND == true )
		{
			IWIconSpr_SP hIcon = new IWIconSpr_SP( 74,
									X_FRIEND_ICON, Y_FRIEND_ICON, this );
			MgrWnd.CreateSpr( hIcon );
		}
	}

	///  プレイヤーIDを返す
	public ulong GetPlayerID()
	{
		GVSPItemRental cParam = GetParam<GVSPItemRental>();
		return cParam.ID;
	}


	///************************************************
	//
	//! @brief					押されたら選択枠を出す
	//! @param rParam			引数
	//! @return					選択されたか
	//
	///************************************************
	public override bool Check( object rParam )
	{
		GVSPItemRental cParam = GetParam< GVSPItemRental >();
		
		bool bSelect = false;

		///  変換
		try { bSelect = bool.Parse( rParam.ToString() ); } catch{}

		MgrWnd.FindDestroy( ID_CHECK_FRAME );
		
		if( cParam.ENABLE == false )
		{
			return false;
		}
		
		if( bSelect == true )
		{
			InfoWnd pFrame = new InfoWnd	(	ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT,
							0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this );
			MgrWnd.CreateWindow< WndColNull >( pFrame );
		}
		
		
		return bSelect;
	}
}

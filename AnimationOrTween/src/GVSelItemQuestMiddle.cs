/*
 * Draws one middle-level quest row. It shows a description line, and in the start case a
 * right-aligned rate text beside it. It then marks the row with either a blinking NEW icon or an
 * updated icon. Check uses the same per-row frame ID scheme as the other list rows to show or
 * clear the selection highlight.
 */
using UnityEngine;

public class GVSelItemQuestMiddle : SelItemBase
{
	//===================================================
	//
	//							Defines
	//
	//===================================================
	///  x座標
	const int X_TITLE		= 14;
	///  Y座標
	const int Y_TITLE		= 12;
	//===================================================
	//
	//						Variables
	//
	//===================================================
	protected int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
	
	//===================================================
	//
	//						  Methods
	//
	//===================================================
	///  ctor
	public GVSelItemQuestMiddle()
	{
	}

	///  初期化
	public void Start(){}

	public void Update()
	{
	    base.Update();
	}
	
	/// <summary>	描画時の横サイズ	</summary>
	static public int CalcWidth()
	{
		return 412;
	}
		
	/// <summary>	描画時の縦のサイズ	</summary>
	static public int CalcHeight()
	{
		return 74;
	}
	
	/// <summary>	クエスト説明描画	</summary>
	protected override void MakeContents()
	{
		GVSPItemQuestMiddle cParam = GetParam<GVSPItemQuestMiddle>();
		// Stores the whole param object, so GetMiddleID reads MIDDLE_ID back from it later.
		SetParam( cParam );
		
		int fs = MgrSystem.FS_W16;
		InfoWndLbl ln = null ;
		
		//=========================================
		// クエスト名前
		//=========================================
		if( cParam.IS_START )
		{
			// ｽﾀｰﾄの場合、説明文と体力消費が並ぶ
			ln = new InfoWndLbl( cParam.STR_INFO, DefsCol.UI, X_TITLE, Y_TITLE, fs, this );
			// The rate label uses the right-aligned label type, so its position sets where its
			// right edge sits.
			InfoWndLblRB re = new InfoWndLblRB( cParam.RATE_STR ,DefsCol.UI, X_TITLE+6, Y_TITLE, fs, this);
			WndBase obj = MgrWnd.CreateLbl( re );
		}
		else
		{
			// 通常
			ln = new InfoWndLbl( cParam.STR_INFO ,DefsCol.UI, X_TITLE+6, X_TITLE+8, fs, this);	//  少し調整
		}
		
		// wb is kept so the NEW branch can shift the description and the updated branch can read
		// its width.
		WndBase wb = MgrWnd.CreateLbl( ln );
		
		//=========================================
		//  NEW
		//=========================================
		if( cParam.IS_NEW )
		{
			int X = 11;
			int Y = 10;
			// The icon is drawn at nine tenths of its atlas size using integer division; for
			// example, an atlas width of 64 gives 576 / 10 = 57.
			int nWidth = MgrGVAtlas.WidthIcon( 65 ) * 9 / 10;
			int nHeight = MgrGVAtlas.HeightIcon( 65 ) * 9 / 10;
			IWIconSpr hIcon = new IWIconSpr( MgrWnd.GetNewWindowID(), 65, X, Y, 
									nWidth, nHeight, this );
			WndSprite pIcon = MgrWnd.CreateSpr( hIcon );
			pIcon.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 1.0f );
			// Moves the description right by the icon width so the text starts past the NEW icon.
			wb.MoveTo( new Vector2( nWidth, 0 ) );
		}
		//=========================================
		//  買える
		//=========================================
		if( cParam.IS_NEW == false && cParam.IS_UPDATED )
		{
			int X = X_TITLE + wb.INIT_INFO.WIDTH + 5;
			int Y = 9;
			int nWidth = MgrGVAtlas.WidthIcon( 151 ) * 9 / 10;
			int nHeight = MgrGVAtlas.HeightIcon( 151 ) * 9 / 10;
			IWIconSpr hIcon = new IWIconSpr( MgrWnd.GetNewWindowID(), 151, X, Y, 
									nWidth, nHeight, this );
			MgrWnd.CreateSpr( hIcon );
		}
	}

	public int GetMiddleID()
	{
		GVSPItemQuestMiddle cParam = GetParam<GVSPItemQuestMiddle>();
		return cParam.MIDDLE_ID;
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
		GVSPItemQuestMiddle cParam = GetParam< GVSPItemQuestMiddle >();
		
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

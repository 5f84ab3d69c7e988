/*
 * Builds a fixed-width confirmation dialog whose contents depend on the type of its WndParamYesNo.
 * The static Create, CreateSpace and CreateWin methods size the dialog with GetWidth and
 * GetHeight, fill in a window info and hand it to MgrWnd. They then give the new window the
 * parameter's PARAM and the yes/no callbacks. The MakeParts override places the message label, any
 * extras for the type, and the buttons; the height of its button row must stay in step with the
 * sum in GetHeight. For the check-box type, the Yes button starts disabled and is re-enabled from
 * the check state by FUNC_CHECK_BOX.
 */
using UnityEngine;

public class GVWndYesNo : WndYesNo
{
	///----------------------------------------------------------------
	/// パブリック・定数定義
	///----------------------------------------------------------------
	public const int WIDTH = 480;
	public const int MARGIN_X = 38;
	public const int MARGIN_Y = 40;
	public const int MARGIN_BOTTOM = 35;
	public const int MARGIN_SP_Y = 8;
	public const int MARGIN_SP_BOTTOM = 20;
	public const int ICON_X	= 120;
	public const int ICON_Y	= 10;
	public const int MARGIN_ICON_X = 40;
	public const int MARGIN_ICON_Y = 20;
	public const int ICON_SIZE = 64;
	/// <summary>
	/// This same wrap length is passed both to CalcHeight and to GVWPTextArea, so the measured text
	/// and the drawn text wrap alike.
	/// </summary>
	public const int STR_LEN = 20;
	public const int CHECK_BOX_H = 32;
	// カテゴリ交換定数
	public const int MARGIN_TRADE_X = 155;
	public const int MARGIN_TRADE_Y = 65;
	public const int MARGIN_RECIPE_Y = 105;
	public const int PAYMENT_BTN_W = 340;
	public const int PAYMENT_BTN_H = 47;
	
	///----------------------------------------------------------------
	/// プライベート変数
	///----------------------------------------------------------------
	private static YesNoCallBack	s_cbYesNo;
	
	
	///----------------------------------------------------------------
	/// パブリック変数
	///----------------------------------------------------------------
	public int ID_CHK = MgrWnd.GetNewWindowID();
	
	/// <summary>
    /// 初期化
    /// </summary>
	public void Start()
    {
		
	}
	
	/// <summary>
    /// 更新処理
    /// </summary>
    public void Update()
    {
        base.Update();
    }
	
    /// <summary>
    /// YesNoウィンドウ作成
    /// </summary>
    public static GVWndYesNo Create(WndParamYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no = null, bool bTrueModal = false, bool bAnimeEnable = true )
    {
        // Uses a fresh window ID and no parent window.
        return Create( MgrWnd.GetNewWindowID(), null, objParam, _yes, _no, bTrueModal, bAnimeEnable );
    }
    
    /// <summary>
    /// YesNoウィンドウ作成（IDを固定する場合に使う）
    /// </summary>
    public static GVWndYesNo Create(int _id , WndBase _parent, WndParamYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no = null, bool bTrueModal = false, bool bAnimeEnable = true )
    {
		// DEF
		int nWidth = GetWidth();
		int nHeight = GVWndYesNo.GetHeight(objParam);
		
		// Info作成
		InfoWnd objInfo = new InfoWnd(_id, 0, 0, nWidth, nHeight, _parent);
		objInfo.ANIME_TYPE = bAnimeEnable ? InfoWnd.E_OPEN_ANIME.EXPAND : InfoWnd.E_OPEN_ANIME.STATIC;
		objInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		objInfo.PARAM = objParam;
		// The window info is placed at 0,0, while the sub-UI parameter carries the caller's X and
		// Y with the same width and height.
		objInfo.PARAM_SUBUI = new WndParamSubUIC(objParam.X, objParam.Y, nWidth, nHeight, _parent);
        
        // ウィンドウ作成
		GVWndYesNo objWnd = MgrWnd.CreateModal<GVWndYesNo>(objInfo, _no, bTrueModal);
        objWnd.SetParam(objParam.PARAM);
        objWnd.SetCallBack(_yes, _no);
		
        return objWnd;
    }
    
    /// <summary>
    /// YesNoウィンドウ作成（空間モーダル）
    /// </summary>
    public static GVWndYesNo CreateSpace(WndParamYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no, bool bTrueModal = false )
    {
        return CreateSpace( MgrWnd.GetNewWindowID(), null, objParam, _yes, _no, bTrueModal );
    }
    
    /// <summary>
    /// YesNoウィンドウ作成（IDを固定する場合に使う）（空間モーダル）
    /// </summary>
    public static GVWndYesNo CreateSpace(int _id , WndBase _parent, WndParamYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no, bool bTrueModal = false )
    {
		// DEF
		int nWidth = GetWidth();
		int nHeight = GVWndYesNo.GetHeight(objParam);
		
		// 座標の算出
		int nNonWidth	= 960 - nWidth;
        int nNonHeight	= 600 - nHeight;
		//画面の幅（次世代領域を含まない）に対してのセンタリング
		int nCenterX	= nNonWidth != 0		? nNonWidth / 2			: 0;
		int nCenterY	= nNonHeight != 0		? nNonHeight / 2		: 0;
		
		// Info作成
		InfoWnd objInfo = new InfoWnd(_id, nCenterX, nCenterY, nWidth, nHeight, _parent);
		objInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		objInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		objInfo.PARAM = objParam;
		// Adding the offset on both sides makes the sub-UI cover about the whole 960 by 600 area.
		// For example, 251 + 2 × 174 = 599, one short because the odd remainder was truncated.
		objInfo.PARAM_SUBUI = new WndParamSubUIC(objParam.X, objParam.Y, nWidth + ( nCenterX * 2 ), nHeight + ( nCenterY * 2 ), _parent);
        
        // ウィンドウ作成
		GVWndYesNo objWnd = MgrWnd.CreateModal<GVWndYesNo>(objInfo, _no, bTrueModal);
        objWnd.SetParam(objParam.PARAM);
        objWnd.SetCallBack(_yes, _no);
		
        return objWnd;
    }
	
	/// <summary>
    /// YesNoウィンドウ作成（窓モダールじゃない用）
    /// </summary>
    public static GVWndYesNo CreateWin(int _id, int nX, int nY, WndBase _parent, WndParamYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no )
    {
		// DEF
		int nWidth = GetWidth();
		int nHeight = GVWndYesNo.GetHeight(objParam);
		
		// Info作成
		InfoWndC objInfo = new InfoWndC(_id, nX, nY, nWidth, nHeight, _parent);
		objInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		objInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		objInfo.PARAM = objParam;
        
        // ウィンドウ作成
		GVWndYesNo objWnd = MgrWnd.CreateWindow<GVWndYesNo>(objInfo);
        objWnd.SetParam(objParam.PARAM);
        objWnd.SetCallBack(_yes, _no);
		
        return objWnd;
    }
	
	public static GVWndYesNo CreateJewelNotEnoughAndGoToShop()
	{
		// Builds a two-button CUSTOM dialog with fixed texts. Yes sends SHOP_READY with a new
		// JSONPack, and No has no callback.
		string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_JEWELSHORT);
		string strYes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP);
		string strNo = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, strMes, strYes, strNo, DefsCol.UI);
		return GVWndYesNo.Create(param, (object _object) =>
		{
			MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
		}, null, false);
	}
	
	
	
	///----------------------------------------------------------------
	/// プロテクトメソッド
	///----------------------------------------------------------------
	
	/// <summary>
	/// 幅の取得
	/// </summary>
	protected static int GetWidth()
	{
		return WIDTH;
	}
	
	/// <summary>
	/// 高さの取得
	/// </summary>
	protected static int GetHeight(WndParamYesNo objParam)
	{
		// DEF ボタン類（統一）
		int nLBtnH = GVWPComBtnFlex.HeightBtn(E_SYS_BTN.GENERIC_SQU);
		// The button height is the GENERIC_SQU constant of GVWPComBtnFlex, which is 44. The text
		// is measured with the same wrap length, font size and -20 argument that MakeParts uses to
		// place its button row.
		int nTextAreaH = GVWndTextArea.CalcHeight( STR_LEN, MgrSystem.FS_W16, objParam.MES, -20 );
		// ウィンドウサイズ
		int nHeight = MARGIN_Y + nTextAreaH + MARGIN_Y + nLBtnH + MARGIN_BOTTOM;
		// The base height is 40 + text + 40 + 44 + 35, which is 159 plus the text height; 50 px of
		// text gives 209. The check-box type adds 72, which covers the box plus the 40 px gap that
		// MakeParts leaves above its buttons.
		if( objParam.TYPE == WndParamYesNo.E_TYPE.YN_WITH_CHECK_BOX )
		{
			nHeight += (CHECK_BOX_H + 40);
		}
		if( objParam.TYPE == WndParamYesNo.E_TYPE.YN_WITH_PAYMENT || objParam.TYPE == WndParamYesNo.E_TYPE.CUSTOM_WITH_PAYMENT )
		{
			// The payment types drop the bottom margin and add MARGIN_SP_Y and 87, a net gain of
			// 60, so 209 becomes 269.
			nHeight -= MARGIN_BOTTOM;
			nHeight += MARGIN_SP_Y;
			nHeight += 87;
		}
		if( objParam.TYPE == WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_CATE_RECIPE )
		{
			// This matches the MARGIN_RECIPE_Y shift that MakeParts applies to the button row for
			// this type.
			nHeight += MARGIN_RECIPE_Y;
		}
		return nHeight;
	}
	
	/// <summary>
    /// 部品を作る
    /// </summary>
    protected override void MakeParts()
    {
		// The top label is chosen by type, and the shared code after the branches turns it into a
		// centered text area.
		WndParamYesNo param = GetParam<WndParamYesNo>();
        
		// DEF
		int nLBtnW = GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);
		
		// テキストエリア上部
		InfoWndLbl objLbl;
		// For the icon type, the message label is joined by an icon sprite with no frame, placed
		// at ICON_X and MARGIN_ICON_Y.
		if( param.TYPE == WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_ICON )
		{
			objLbl = new InfoWndLbl(param.MES, param.COL, 280, 52, MgrSystem.FS_W16, this);
			// アイコン
			GVWndFStill.CreateFunc(new IWIconSpr(param.ICON, ICON_X, MARGIN_ICON_Y, ICON_SIZE, ICON_SIZE, this)
			{
				PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE ),
			});
		}
		else if( param.TYPE == WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_CATE_RECIPE )
		{
			// ラベルとデザインの出力もろもろ
			int nIconTop = 50;
			int nTop = MARGIN_TRADE_Y;
			int nIconWidth = 62;
			int nLeft = 125;
			int nNameTop = MARGIN_TRADE_Y;
			int nIconX = 18;
			int nSpTextLeft = 125;
			int nSpTextTop = 95;
			int nCatePointSpLeft = 215;
			int nCatePointTop = 98;
			int nCatePointTextLeft = 125;
			int nCatePointTextTop = 125;
			int nMesLeft = 50;
			int nMesTop = MARGIN_TRADE_X;
			
			// In the recipe type, the top label shows a fixed result message instead of param.MES.
			// The recipe details come from param.HISTORY, looked up in fix data by its RECIPE_ID.
			objLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_RESULT_BUTTON), DefsCol.UI, 240, 40, MgrSystem.FS_W20, this);
			
			S_INFO_EVENT_CATE_HISTORY oHistory = param.HISTORY;
			S_FIX_EVENT_CATE_RECIPE recipeData = MgrGVFix.FindDataEventCateRecipe( oHistory.RECIPE_ID );
			
			// アイコン
			InfoWnd objInfo = new IWItemSpr( recipeData.STILL_ID, nIconTop, nTop, nIconWidth, nIconWidth, this );
			objInfo.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE );
			GVWndFStill.CreateFunc( objInfo );
			
			InfoWndLbl objName = new InfoWndLbl(recipeData.NAME, DefsCol.UI, nLeft, nNameTop, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc( objName );
			
			string hokanText = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_RESULT_TITLE_02, string.Empty );
			WndLbl objLabel = MgrWnd.CreateLbl( new InfoWndLbl(hokanText, DefsCol.UI, nSpTextLeft, nSpTextTop, MgrSystem.FS_W16, this) );
			
			// Draws one sprite per sauce-effect count, stepped 18 px from x 215: a count of three
			// places them at 215, 233 and 251, and a count of zero or less draws none.
			int num_sauce = GVWndCateCooking.CalcSauceEffect(oHistory);
			for( int i = 0; i < num_sauce; i++ )
			{
				IWIconSpr spr = new IWIconSpr( 144, nCatePointSpLeft + (i * nIconX), nCatePointTop, this );
				MgrWnd.CreateSpr( spr );
			}
			
			string getPointText = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_RESULT_TITLE_01, oHistory.CATE_POINT );
			WndLbl objPointLabel = MgrWnd.CreateLbl( new InfoWndLbl(getPointText, DefsCol.UI, nCatePointTextLeft, nCatePointTextTop, MgrSystem.FS_W16, this) );
			
			string mesText = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_RESULT_MESSAGE );
			WndLbl objMesLabel = MgrWnd.CreateLbl( new InfoWndLbl(mesText, DefsCol.UI, nMesLeft, nMesTop, MgrSystem.FS_W16, this) );
		}
		else
		{
			objLbl = new InfoWndLbl(param.MES, param.COL, 240, MARGIN_Y, MgrSystem.FS_W16, this);
		}
		// The top label of every branch is created here as a centered text area that wraps at
		// STR_LEN.
		objLbl.PARAM = new GVWPTextArea(STR_LEN, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		GVWndTextArea.CreateFunc(objLbl);
		// UIのY座標
		int nUIY = MARGIN_Y + GVWndTextArea.CalcHeight(STR_LEN, MgrSystem.FS_W16, param.MES, -20) + MARGIN_Y;
		// nUIY repeats the text sum from GetHeight, so the buttons sit just below the text. For
		// the recipe type it shifts down by MARGIN_RECIPE_Y, as the height does.
		if( param.TYPE == WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_CATE_RECIPE )
		{
			nUIY += MARGIN_RECIPE_Y;
		}
		// Yボタン
		int nCenterX = m_infoInit.WIDTH/2 - nLBtnW/2;
		// 2分割の初期位置
		int nButtonLeftX = 71;									// (256/2) + 30 - (256/2)
		// nLBtnW is 162. A single button is centered on the window width, giving 480 / 2 - 162 / 2
		// = 159 for a dialog created with WIDTH. In a pair, the left button starts at 71 and the
		// right one at 71 + 162 + 14 = 247, ending at 409, which leaves 71 px on each side.
		int nButtonRightX = nButtonLeftX + nLBtnW + 14;
		
		// Any type not listed below gets the label but no buttons.
		switch( param.TYPE )
		{
		case WndParamYesNo.E_TYPE.YN_MES:
			// Yボタン
			InfoWnd infoYL = new InfoWnd(ID_BTN_YES, nButtonLeftX, nUIY, 0, 0, this);
			// Uses the literal label unless the message data has been built.
			string strYes = "YES";
			if( MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE) )
			{
				strYes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES);
			}
			
			infoYL.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, strYes);
			GVWndComBtn yesBtn = GVWndComBtn.CreateFunc(infoYL);
			// The enabled states of the Yes and No buttons come from the parameter.
			yesBtn.SetEnable( param.YES_BTN_STATE, true );
			
			BtnCommonSetting(yesBtn);

			// Nボタン
			InfoWnd infoNR = new InfoWnd(ID_BTN_NO, nButtonRightX, nUIY, 0, 0, this);
			string strNo = "NO";
			if( MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE) )
			{
				strNo = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO);
			}
			
			infoNR.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, strNo);
			GVWndComBtn noBtn = GVWndComBtn.CreateFunc(infoNR);
			noBtn.SetEnable( param.NO_BTN_STATE, true );
			
			BtnCommonSetting(noBtn);

			break;
		case WndParamYesNo.E_TYPE.CONFIRM_TITLE_MES:
		case WndParamYesNo.E_TYPE.CONFIRM_MES:
		case WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_ICON:
			// Yボタン
			InfoWnd infoY = new InfoWnd(ID_BTN_YES, nCenterX, nUIY, 0, 0, this);
			string strOK = "OK";
			if( MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE) )
			{
				strOK = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
			}
			
			infoY.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, strOK);
			GVWndComBtn okBtn = GVWndComBtn.CreateFunc(infoY);
			
			BtnCommonSetting(okBtn);

			break;
		case WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_CATE_RECIPE:
			// Yボタン
			InfoWnd infoCateRecipe = new InfoWnd(ID_BTN_YES, nCenterX, nUIY, 0, 0, this);
			// param.MES_YES is used only when the message data is not built; otherwise the confirm
			// message replaces it.
			string recipeYes = param.MES_YES;
			if( MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE) )
			{
				recipeYes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
			}
			
			infoCateRecipe.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, recipeYes);
			GVWndComBtn recipeOkBtn = GVWndComBtn.CreateFunc(infoCateRecipe);
			
			BtnCommonSetting(recipeOkBtn);

			break;
		case WndParamYesNo.E_TYPE.CUSTOM:
			// Yボタン
			InfoWnd infoCYL = new InfoWnd(ID_BTN_YES, nButtonLeftX, nUIY, 0, 0, this);
			
			infoCYL.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, param.MES_YES);
			GVWndComBtn yesCBtn = GVWndComBtn.CreateFunc(infoCYL);
			yesCBtn.SetEnable( param.YES_BTN_STATE, true );
			
			BtnCommonSetting(yesCBtn);

			// Nボタン
			InfoWnd infoCNR = new InfoWnd(ID_BTN_NO, nButtonRightX, nUIY, 0, 0, this);
			
			infoCNR.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, param.MES_NO);
			GVWndComBtn noCBtn = GVWndComBtn.CreateFunc(infoCNR);
			noCBtn.SetEnable( param.NO_BTN_STATE, true );
			
			BtnCommonSetting(noCBtn);

			break;
		case WndParamYesNo.E_TYPE.YN_WITH_CHECK_BOX:
			// チェックボックス
			InfoWnd objChkInfo = new InfoWnd( ID_CHK, nButtonLeftX, nUIY, CHECK_BOX_H, CHECK_BOX_H, this );
			GVWndCheck.CreateFunc( objChkInfo );
			// FUNC_CHECK_BOX is registered on the check box's ID so that ticking the box can
			// enable the Yes button created below.
			RegCommand( ID_CHK, FUNC_CHECK_BOX );
			
			// チェックボックスラベル
			InfoWndLbl objLbl2 = new InfoWndLbl(param.MES_CHECKBOX, param.COL, nButtonLeftX + 34, nUIY + 8, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(objLbl2);
			
			// 上の設定からしたに40px下げる
			int next_nUIY = nUIY + CHECK_BOX_H + 40;
			
			// Yボタン
			InfoWnd infoY2 = new InfoWnd(ID_BTN_YES, nButtonLeftX, next_nUIY, 0, 0, this);
			infoY2.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES));
			GVWndComBtn yesBtn2 = GVWndComBtn.CreateFunc(infoY2);
			// The button starts disabled and becomes enabled only through FUNC_CHECK_BOX once the
			// box is checked.
			yesBtn2.SetEnable(false, true);
			
			BtnCommonSetting(yesBtn2);

			// Nボタン
			InfoWnd infoN2 = new InfoWnd(ID_BTN_NO, nButtonRightX, next_nUIY, 0, 0, this);
			infoN2.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO));
			GVWndComBtn noBtn2 = GVWndComBtn.CreateFunc(infoN2);
			
			BtnCommonSetting(noBtn2);
			break;
		case WndParamYesNo.E_TYPE.YN_WITH_PAYMENT:
			// The two payment types differ only in where the button texts come from: message data
			// here, and the parameter's MES_YES and MES_NO in the CUSTOM_WITH_PAYMENT case.
			MakeYesNoPaymentParts( param, nButtonLeftX, nButtonRightX, nUIY, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES), MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO) );
			break;
		case WndParamYesNo.E_TYPE.CUSTOM_WITH_PAYMENT:
			MakeYesNoPaymentParts( param, nButtonLeftX, nButtonRightX, nUIY, param.MES_YES, param.MES_NO );
			break;
		}
    }

	/// <summary>
	/// はい・いいえ決済UI
	/// </summary>
	/// <param name="_param">_param.</param>
	/// <param name="nLX">左ボタンX位置</param>
	/// <param name="nRX">右ボタンX位置</param>
	/// <param name="nY">ボタンY位置</param>
	/// <param name="strYes">左ボタンテキスト</param>
	/// <param name="strNo">右ボタンテキスト</param>
	protected void MakeYesNoPaymentParts( WndParamYesNo _param, int nLX, int nRX, int nY, string strYes, string strNo )
	{
		// Yボタン
		InfoWnd infoYL = new InfoWnd(ID_BTN_YES, nLX, nY, 0, 0, this);
		// Uses the same pair layout as the other two-button types. Each button's enabled state
		// comes from YES_BTN_STATE or NO_BTN_STATE.
		infoYL.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, strYes);
		GVWndComBtn yesBtn = GVWndComBtn.CreateFunc(infoYL);
		yesBtn.SetEnable( _param.YES_BTN_STATE, true );
		BtnCommonSetting(yesBtn);

		// Nボタン
		InfoWnd infoNR = new InfoWnd(ID_BTN_NO, nRX, nY, 0, 0, this);
		infoNR.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, strNo);
		GVWndComBtn noBtn = GVWndComBtn.CreateFunc(infoNR);
		noBtn.SetEnable( _param.NO_BTN_STATE, true );
		BtnCommonSetting(noBtn);
	}

	/// <summary>
	///ボタンのデフォルト設定統一
	/// </summary>
	protected void BtnCommonSetting(GVWndComBtn wndBtn)
	{
		// The null check lets callers pass the result of CreateFunc straight in. Every dialog
		// button goes through here, so they all get the same collider expansion.
		if (wndBtn != null)
		{
			//ここで一律で拡張コライダーを作る
			wndBtn.ExpandColSize(1.0f, 2.0f);
		}
	}
	
	/// <summary>
    /// ボタン変化
    /// </summary>
    protected bool FUNC_CHECK_BOX( int _type, object _param )
    {
		// Only type 0 acts. On each call it sets the Yes button's enabled state to match the check
		// state, and it returns false in every case.
		if( _type == 0 )
		{
			// Both windows are looked up by ID, so this depends on the dialog's Yes button and
			// check box still existing.
			GVWndComBtn yesBtn = MgrWnd.Find(ID_BTN_YES) as GVWndComBtn;
			GVWndCheck chk = MgrWnd.Find(ID_CHK) as GVWndCheck;
			yesBtn.SetEnable( chk.IS_CHECK, true );
		}
		return false;
	}
	
	/// <summary>
    /// ボタン変化
    /// </summary>
    protected bool FUNC_BTN_PAYMENT( int _type, object _param )
    {
		// Returns true only for type 0 and false for any other type.
		if( _type == 0 )
		{
			return true;
		}
		return false;
	}
}

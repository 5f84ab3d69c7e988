/*
 * A fixed-size 392×310 modal yes/no dialog showing five message lines. Create gets a new window ID
 * and builds an InfoWnd that opens with the expand animation as a slave child. The dialog is
 * placed at objParam.X/Y through a WndParamSubUIC. After CreateModal returns, Create applies
 * objParam.PARAM and the yes/no callbacks. MakeParts reads MES1–MES5 from the
 * GVCPHangameJewelShopYesNo param and stacks them with a WndSizer. Only for the YN_MES type does
 * it add Yes and No buttons, whose enabled states come from the param.
 */
using UnityEngine;

public class GVChildHangameJewelShopYesNo : WndYesNo {

	/// <summary>
	/// GetWidth and GetHeight return WIDTH and HEIGHT, so the dialog size does not depend on the
	/// length of the messages.
	/// </summary>
	public const int WIDTH               = 392;                                       // 横幅
	public const int HEIGHT              = 310;                                       // 高さ
	public const int MARGIN_Y            = 32;                                        // スプレッド部分に対しての余白
	public const int MARGIN_BOTTOM       = 28;                                        // スプレッド部分に対しての余白
	public const int STR_LEN             = 20;                                        // １行の文字数
	public const int CHECK_BOX_H         = 32;                                        // チェックボタンの高さ
	
	//*************************************************************************
	//				公開メソッド
	//*************************************************************************

    // 初期化
	// MonoBehaviour
	public void Start()
	{
	}

	// 更新
	// MonoBehaviour
	public void Update()
	{
		base.Update();
	}

	//---------------------------------------
	//! @brief	ダイアログの生成
	//! @param	_yes	YESコールバック
	//! @param	_no     NOコールバック
	//---------------------------------------
	static public GVChildHangameJewelShopYesNo Create(GVCPHangameJewelShopYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no, bool bTrueModal = false)
	{
		// This overload allocates a fresh window ID and creates the dialog with no parent.
		return Create(MgrWnd.GetNewWindowID(), null, objParam, _yes, _no, bTrueModal);
	}
	
	static public GVChildHangameJewelShopYesNo Create(int _id, WndBase _parent, GVCPHangameJewelShopYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no, bool bTrueModal = false)
	{
		// サイズ計算
		int _w = GetWidth();
		int _h = GetHeight();
		
		// The InfoWnd is created at 0,0. The real position comes from objParam.X/Y in PARAM_SUBUI.
		InfoWnd param = new InfoWnd(_id, 0, 0, _w, _h, _parent);
		param.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		param.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		param.PARAM      = objParam;
		param.PARAM_SUBUI = new WndParamSubUIC(objParam.X, objParam.Y,
		                                       _w, _h,
		                                       _parent);

		// Create
		GVChildHangameJewelShopYesNo wnd = MgrWnd.CreateModal<GVChildHangameJewelShopYesNo>(param, _no, bTrueModal);
		wnd.SetParam(objParam.PARAM);
		wnd.SetCallBack(_yes, _no);
		return wnd;
	}
	
	//-------------------------------------
	// サイズ取得
	//-------------------------------------
	static int GetWidth(){  return WIDTH; }
	static int GetHeight(){ return HEIGHT;}
	
	//*************************************************************************
	//				オーバーライドメソッド
	//*************************************************************************

	//---------------------------------------
	//! @brief	パーツを作成する
	//! @note	フレームが作成次に作成される
	//---------------------------------------
	protected override void MakeParts()
	{
		GVCPHangameJewelShopYesNo parm = GetParam<GVCPHangameJewelShopYesNo>();
		
	    // The buttons sit at _py - 52, that is y 230. The No button starts 8 pixels right of the
	    // Yes button's end, because _px2 = 56 + button width + 8.
	    const int _py = 282;
	    const int _px1 = 56;
	    int _px2 = _px1+GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU)+8;
		
		// All five labels use the same colour and 16-size font. Only their text differs.
		InfoWndLbl pLbl1	= new InfoWndLbl(parm.MES1, DefsCol.UI, MgrSystem.FS_W16, this);		//文字列	
		InfoWndLbl pLbl2	= new InfoWndLbl(parm.MES2, DefsCol.UI, MgrSystem.FS_W16, this);		//文字列	
		InfoWndLbl pLbl3	= new InfoWndLbl(parm.MES3, DefsCol.UI, MgrSystem.FS_W16, this);		//文字列	
		InfoWndLbl pLbl4	= new InfoWndLbl(parm.MES4, DefsCol.UI, MgrSystem.FS_W16, this);		//文字列	
		InfoWndLbl pLbl5	= new InfoWndLbl(parm.MES5, DefsCol.UI, MgrSystem.FS_W16, this);		//文字列	
		
        // The vertical stack is: a 28 top blank, then MES1 after a flexible 87 blank. MES2–MES4
        // follow at width 303, separated by 18, 12 and 2 blanks. After a 24 blank comes MES5,
        // behind a flexible 140 blank.
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();
        m_Sizer.InsertVBlank(MARGIN_BOTTOM);
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(87);
        m_Sizer.Insert(WndLbl.CreateFunc, pLbl1);
		m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(18);
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertR(WndLbl.CreateFunc, pLbl2, 303);
		m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(12);
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertR(WndLbl.CreateFunc, pLbl3, 303);
		m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(2);
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertR(WndLbl.CreateFunc, pLbl4, 303);
		m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(24);
		m_Sizer.BeginHorizontal();
        m_Sizer.InsertFlexHBlank(140);
        m_Sizer.Insert(WndLbl.CreateFunc, pLbl5);
        m_Sizer.EndHorizontal();
        m_Sizer.EndVertical();
        m_Sizer.Create();
		// Any other TYPE produces a dialog with labels only and no buttons.
		if(parm.TYPE == WndParamYesNo.E_TYPE.YN_MES)
		{
		    const int _py2 = _py-52;
			InfoWnd pBtn_info1 = new InfoWnd(ID_BTN_YES, _px1,_py2, 0,0, this);
			{
				// The literal "YES" is used unless the MgrGVFix message data is built, in which
				// case the fixed message replaces it.
				string _strType = "YES";
				if(MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE) ){
					_strType = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES);
				}
				pBtn_info1.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, _strType, GVWPComBtnFlex.E_SIZE.SP);
			}
			GVWndComBtn pBtn1 = GVWndComBtn.CreateFunc(pBtn_info1);
			// YES_BTN_STATE from the param decides whether the Yes button can be pressed.
			pBtn1.SetEnable(parm.YES_BTN_STATE, true);
			
			//--
			InfoWnd pBtn_info2 = new InfoWnd(ID_BTN_NO, _px2, _py2, 0,0, this);
			{
				string _strType = "NO";
				if(MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE) ){
					_strType = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO);
				}
				pBtn_info2.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, _strType, GVWPComBtnFlex.E_SIZE.SP);
			}
			GVWndComBtn pBtn2 = GVWndComBtn.CreateFunc(pBtn_info2);
			// The No button follows the same rule, using NO_BTN_STATE.
			pBtn2.SetEnable(parm.NO_BTN_STATE, true);			
		}			
	}
}

/*
 * Shows the information dialog for one port, built from the GVSPItemPort parameter. OnCreate first
 * calls MakeContentsSP, which looks up the point base, sea, nation, point and trade-goods records
 * and lays out labels, bars, icons and rule lines through a WndSizer. It then adds buttons
 * according to the parameter's MODE. In CONQUEST mode, MakeConquestDialog adds an invest button
 * and a return button. In any other mode, a single round close button is added. Both button IDs
 * are bound to handlers. The close handler shuts the modal and, in conquest mode, releases a lock;
 * the invest handler shuts the modal and posts CONQUEST to the owner.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 拠点情報ダイアログ.
/// </summary>
public class GVChildPortInfo : ChildBase
{
	/// <summary>
	/// Command codes this dialog posts to its owner; in this class only CONQUEST is posted, from
	/// FUNC_BTN_INVITE.
	/// </summary>
	public enum E_COM
	{
		// 指定なし.
		INVALID = 22,
		// 拠点制圧
		CONQUEST = 23,
	};
	
	/// <summary>
	/// Field initializers run once per instance, so every dialog takes fresh window IDs; OnCreate
	/// binds them to their handlers through RegCommand.
	/// </summary>
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	int ID_BTN_INVITE = MgrWnd.GetNewWindowID();
	
	// =================
	// public メンバ
	// =================
	
	// コンストラクタ.
	public GVChildPortInfo()
	{
	}
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成完了.
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();
		
		// MODE decides which buttons are built here, and FUNC_BTN_CLOSE checks it again to decide
		// whether to release the lock.
		GVSPItemPort param = GetParam<GVSPItemPort>();

		MakeContentsSP();
		if (param.MODE == GVSPItemPort.E_MODE.CONQUEST)
		{
			MakeConquestDialog();
		}
		else
		{
			// A 57x60 button; integer halving gives sx = -28 and sy = -30, so its origin is
			// shifted back by half its size.
			int bw = 57;
			int bh = 60;
			int sx = 0 - bw/2;
			int sy = 0 - bh/2;
			IWBtnBtnR cb = new IWBtnBtnR(ID_BTN_CLOSE, 21, sx, sy, bw, bh, this);
			MgrWnd.CreateBtn(cb);
		}
		
		// Both handlers are registered in every mode, but a button with ID_BTN_INVITE is only
		// created by MakeConquestDialog.
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_BTN_INVITE, new CmdTable(FUNC_BTN_INVITE));
	}
	
	/// <summary>
	/// The content area is 661x540. CalcDialogWidth supplies the width that MakeConquestDialog
	/// halves to place its buttons, and CalcDialogHeight is 40 taller than the content height.
	/// </summary>
	public static int CalcWidth()
	{
		return 661;
	}
	public static int CalcHeight()
	{
		return 540;
	}
	public static int CalcDialogWidth()
	{
		return 661;
	}
	public static int CalcDialogHeight()
	{
		return 580;
	}

	// =================
	// protected メンバ
	// =================	

	/// <summary>
	/// [<<<]押下.
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		// Command types other than COMMAND are not handled and return false.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 即座に閉じます
			MgrWnd.CloseModal( true );
			Destroy();
			
			GVSPItemPort param = GetParam<GVSPItemPort>();
			// The lock is released only in CONQUEST mode, the mode in which MakeConquestDialog
			// builds the return button bound to this handler.
			if (param.MODE == GVSPItemPort.E_MODE.CONQUEST)
			{
				// 戻るを押したら戻るようにロック解除
				MgrWnd.LockDel();
			}
			
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_INVITE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 即座に閉じます
			MgrWnd.CloseModal( true );
			Destroy();
			
			// The dialog is closed and destroyed first, then CONQUEST is posted with the pressed
			// button's parameter; what follows is up to the owner of ID.
			PostCommand( ID, (int)E_COM.CONQUEST, _param );
			
			return true;
		}
		return false;
	}

	/// <summary>
	/// パラメータ情報作成.
	/// </summary>
	protected void MakeContentsSP()
	{
		GVSPItemPort param = GetParam<GVSPItemPort>();
		
		// If the point base is not found, the method returns before building any label, and
		// m_Sizer is not assigned here.
		S_FIX_POINT_BASE pbase = MgrGVFix.FindDataPointBase(param.POINT_BASE_ID);
		if (pbase == null)
		{
			return;
		}
		
		S_FIX_SEA sea = MgrGVFix.FindDataSea(pbase.SEAMAP_ID);
		S_FIX_NATION alliance = MgrGVFix.FindDataNation(param.ALLIANCE_PORT);
	

		// 地点分類
		InfoWndLbl _IcfTypePort = new InfoWndLbl(MgrGVFix.GetPointType(pbase.TYPE), DefsCol.UI, MgrSystem.FS_W16, this);
		// 地点名
		InfoWndLbl _IcfNamePort = new InfoWndLbl(pbase.NAME, DefsCol.UI, MgrSystem.FS_W16, this);
		// エリア名
		InfoWndLbl _IcfNameSea = new InfoWndLbl(sea.NAME, DefsCol.UI, MgrSystem.FS_W16, this);
		// 国籍見出し
		InfoWndLbl _IcfLblAlliance = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_NATIONALITY), DefsCol.UI, MgrSystem.FS_W16, this);
		// 国籍アイコン
		IWIconSpr _IcfIconAlliance = new IWIconSpr(S_FIX_NATION.GetIconID(alliance.ID), 0, 0, 34, 34, this);
		// 国籍名
		InfoWndLbl _IcfNameAlliance = new InfoWndLbl(alliance.NAME, DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 説明
		string explain = pbase.EXP;
		explain = Util.ReplaceMsg(explain);
		InfoWndLbl _IcfExplain = new InfoWndLbl(explain, DefsCol.UI, MgrSystem.FS_W16, this);
		// The description is the point base's EXP text after passing through Util.ReplaceMsg,
		// shown as a text area.
		_IcfExplain.PARAM = new GVWPTextArea(20, -20);
		
		// 都市レベル見出し
		string citylv_title = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MUNICIPAL_LEVEL);
		//  投資実績見出し
		string invest_title = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_INVESTMENT_TRACK_RECORD);
		// 都市レベル見出し
		InfoWndLbl _IcfLblCityLevel = new InfoWndLbl(citylv_title, DefsCol.UI, MgrSystem.FS_W16, this);
		// 都市レベル
		InfoWndLbl _IcfLvCity = new InfoWndLbl(param.CITY_LV.ToString(),DefsCol.UI, MgrSystem.FS_W16, this);
		// 投資実績
		InfoWndBar _IcfInvestment = new InfoWndBar(MgrWnd.GetNewWindowID(), 123, 15, 0, param.INVESTMENT, param.CITY_LV * param.INVEST_UNIT, this);
		// 投資実績値（見出し）
		InfoWndLbl _IcfInvestValue = new InfoWndLbl(invest_title + "\u3000" + param.INVESTMENT, DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 当地特産品
		List<int> _specialityId = new List<int>();
		// 当地特産品名
		InfoWndLbl[] _IcfSpecialityName = new InfoWndLbl[5];
		// Specialities are gathered only when there is an active point; otherwise every speciality
		// label stays null and the layout skips them.
		if (param.ACTIVE_POINT_ID > 0)
		{
			S_FIX_POINT point = MgrGVFix.FindDataPoint(param.ACTIVE_POINT_ID);
			// Slot 1 replaces slot 0 only if its ID is nonzero and the city level reaches its
			// level; otherwise slot 0 is added with no level check. For example, with CITY_LV 3,
			// IDs {10,11,12} and levels {0,5,2}, slot 1 fails, so 10 is added.
			if ((point.SPECIALITY_ID[1] > 0) && (param.CITY_LV >= point.SPECIALITY_LEVEL[1]))
			{
				_specialityId.Add((int)point.SPECIALITY_ID[1]);
			}
			else
			{
				_specialityId.Add((int)point.SPECIALITY_ID[0]);
			}
			// From slot 2 onward, only the level is checked; in the example above, slot 2 needs
			// level 2 ≤ 3, so 12 is added, giving {10,12}.
			for (int loop = 2; loop < point.SPECIALITY_ID.Length; loop++)
			{
				if (param.CITY_LV >= point.SPECIALITY_LEVEL[loop])
				{
					_specialityId.Add((int)point.SPECIALITY_ID[loop]);
				}
			}
			
			// IDs that FindDataTradeGoods cannot resolve are dropped, so the labels below are
			// packed from index 0 without gaps.
			List<S_FIX_TRADE_GOODS> work = new List<S_FIX_TRADE_GOODS>();
			foreach (int eachId in _specialityId)
			{
				S_FIX_TRADE_GOODS data = MgrGVFix.FindDataTradeGoods(eachId);
				if (data != null)
				{
					work.Add(data);
				}
			}
			// Only entries 0 to work.Count-1 get labels; the rest stay null, and the row loop
			// tests for null before placing a speciality.
			for (int loop = 0; loop < work.Count; loop++)
			{
				_IcfSpecialityName[loop] = new InfoWndLbl(work[loop].NAME, DefsCol.UI, MgrSystem.FS_W16, this);
			}
		}
		
		// 当地特産品見出し
		InfoWndLbl _IcfLblSpeciality = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SPECIALITY_PRODUCTS), DefsCol.UI, MgrSystem.FS_W16, this);
		// 国別親密度見出し
		InfoWndLbl _IcfLblIntimacy = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MAJOR_COUNTRIES_CLOSENES), DefsCol.UI, MgrSystem.FS_W16, this);
		// 国別親密度
		InfoWndBar[] _IcfIntimacy = new InfoWndBar[5];
		// 親密度値
		InfoWndLbl[] _IcfIntimacyValue = new InfoWndLbl[5];
		// 国イコン
		IWIconSpr[] _IcfCountryIcon = new IWIconSpr[5];
		// 国名
		InfoWndLbl[] _IcfNameCountry = new InfoWndLbl[5];
		// Nations are fixed to IDs 1 to 5, with INTIMACY[loop] paired to nation loop+1; each bar
		// has a maximum of 100, and its label adds "%".
		for (int loop = 0; loop < 5; loop++)
		{
			S_FIX_NATION country = MgrGVFix.FindDataNation(loop+1);
			_IcfCountryIcon[loop] = new IWIconSpr(S_FIX_NATION.GetIconID(country.ID), 0, 0, 34, 34, this);
			_IcfNameCountry[loop] = new InfoWndLbl(country.NAME, DefsCol.UI, MgrSystem.FS_W16, this);
			_IcfIntimacy[loop] = new InfoWndBar(MgrWnd.GetNewWindowID(), 129, 18, 0, param.INTIMACY[loop], 100, this);
			_IcfIntimacyValue[loop] = new InfoWndLbl(MgrWnd.GetNewWindowID(), param.INTIMACY[loop] + "%", DefsCol.UI, MgrSystem.FS_W16, this);
		}
		
		int line_w = 625;
		
		// ライン[1]
		InfoWnd _IwLine1 = new InfoWnd(line_w, 10, this);
		// ライン[2]
		InfoWnd _IwLine2 = new InfoWnd(line_w, 10, this);
		// ライン[3]
		InfoWnd _IwLine3 = new InfoWnd(line_w, 10, this);
		
		// ■ ソーサーの作成開始
		m_Sizer = new WndSizer();
		
		// [地点情報]
		m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertHBlank(37);
		// This vertical group and the horizontal group opened just above stay open through the
		// whole layout and are closed by the last two End calls before Create; every nested Begin
		// must keep a matching End.
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank(29);
		// 種別
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, _IcfTypePort);
		m_Sizer.InsertFlexHBlank(137);
		// 地点名
		m_Sizer.Insert(WndLbl.CreateFunc, _IcfNamePort);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank(9);
		// エリア名
		m_Sizer.Insert(WndLbl.CreateFunc, _IcfNameSea);
		m_Sizer.BeginHorizontal();
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank(7);
		// 国籍見出し
		m_Sizer.Insert(WndLbl.CreateFunc, _IcfLblAlliance);
		m_Sizer.EndVertical();
		m_Sizer.InsertFlexHBlank(149);
		// 国籍アイコン
		m_Sizer.Insert(WndSprite.CreateFunc, _IcfIconAlliance);
		m_Sizer.InsertFlexHBlank(187);
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank(7);
		// 国籍名
		m_Sizer.Insert(WndLbl.CreateFunc, _IcfNameAlliance);
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(124);
		// ライン[1]
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(22);
		m_Sizer.Insert(GVWndHLine.CreateFunc, _IwLine1);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(150);
		// 説明
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertVBlank(6);
		m_Sizer.InsertFlexHBlank(56);
		m_Sizer.Insert(GVWndTextArea.CreateFunc, _IcfExplain);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(198);
		// ライン[2]
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(22);
		m_Sizer.Insert(GVWndHLine.CreateFunc, _IwLine2);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(221);
		
		// 都市レベル
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(55);
		m_Sizer.BeginVertical();
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(WndLbl.CreateFunc, _IcfLblCityLevel);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, _IcfLvCity, 204);
		m_Sizer.EndHorizontal();
		// 投資実績最小進捗
		m_Sizer.Insert(WndBar.CreateFunc, _IcfInvestment);
		m_Sizer.InsertFlexVBlank(283);
		// 投資実績値
		m_Sizer.Insert(WndLbl.CreateFunc, _IcfInvestValue);
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(314);


		// ライン[3]
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(22);
		m_Sizer.Insert(GVWndHLine.CreateFunc, _IwLine3);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(336);
		
		// 当地特産品見出し 国別親密度見出し
		m_Sizer.BeginHorizontal();
		// The speciality heading appears only with an active point, while the intimacy heading is
		// always placed.
		if (param.ACTIVE_POINT_ID > 0)
		{
			m_Sizer.InsertFlexHBlank(48);
			m_Sizer.Insert(WndLbl.CreateFunc, _IcfLblSpeciality);
		}
		m_Sizer.InsertFlexHBlank(264);
		m_Sizer.Insert(WndLbl.CreateFunc, _IcfLblIntimacy);
		m_Sizer.EndHorizontal();
		// [] [] 国別親密度（国・パーセンテージ数値・バー）
		for (int loop = 0; loop < 5; loop++)
		{
			// Each of the five rows holds an optional speciality label, then the nation icon,
			// name, intimacy bar and percentage.
			m_Sizer.BeginHorizontal();
			// 当地特産品
			if (_IcfSpecialityName[loop] != null)
			{
				m_Sizer.InsertFlexHBlank(48);
				// A label can only be non-null when ACTIVE_POINT_ID > 0, so this test always holds
				// whenever it is reached.
				if (param.ACTIVE_POINT_ID > 0)
				{
					m_Sizer.BeginVertical();
					m_Sizer.InsertVBlank(6);
					m_Sizer.Insert(WndLbl.CreateFunc, _IcfSpecialityName[loop]);
					m_Sizer.EndVertical();
				}
			}
			m_Sizer.InsertFlexHBlank(266);
			// 国イコン
			m_Sizer.Insert(WndSprite.CreateFunc, _IcfCountryIcon[loop]);
			m_Sizer.BeginVertical();
			m_Sizer.InsertVBlank(8);
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertHBlank(7);
			// 国名
			m_Sizer.Insert(WndLbl.CreateFunc, _IcfNameCountry[loop]);
			m_Sizer.InsertFlexHBlank(447);
			// 親密度値・バー
			m_Sizer.BeginVertical();
			m_Sizer.InsertVBlank(3);
			m_Sizer.Insert(WndBar.CreateFunc, _IcfIntimacy[loop]);
			m_Sizer.EndVertical();
			m_Sizer.InsertFlexR(WndLbl.CreateFunc, _IcfIntimacyValue[loop], 627);
			m_Sizer.EndHorizontal();
			m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
			m_Sizer.InsertVBlank(-3);
		}
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		
		// ソーサーを完成
		m_Sizer.Create(0, 0);
	}
	
	/// <summary>
	/// 制圧用ダイアログ作成.
	/// </summary>
	
	protected void MakeConquestDialog()
	{
		// halfWidth is 661/2 = 330, so btnInvest_x = 330 - (97 + btnWidth), and the return button
		// sits at 563 - btnWidth. Its right edge therefore lands at 563, 98 from the 661 width,
		// mirroring the invest button's left position of 97.
		int btnWidth = GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);
		
		int halfWidth = CalcDialogWidth() / 2;
		
		int msgStart_x = 22;
		int msgStart_y = 516;
		int msgEnd_x = msgStart_x + 603;
		
		int btnPos_y = 527;
		
		int btnInInvest_x = 97;
		// btnInvest_x is used only to derive the return button's x; the invest button itself is
		// placed at btnInInvest_x.
		int btnInvest_x = halfWidth - (btnInInvest_x + btnWidth);
		
		int btnParty_x = halfWidth + btnInvest_x;
		
		// 罫線
		InfoWnd infoLine1 = new InfoWnd(msgStart_x, msgStart_y, msgEnd_x, 10, this);
		GVWndHLine.CreateFunc(infoLine1);
		
		// 出資ボタン
		string invest_title = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_INVESTMENT);
		// ID_BTN_INVITE routes this button to FUNC_BTN_INVITE, and ID_BTN_CLOSE routes the return
		// button to FUNC_BTN_CLOSE, which also releases the lock in this mode.
		InfoWnd invest = new InfoWnd(ID_BTN_INVITE, btnInInvest_x, btnPos_y, 0, 0, this);
		invest.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, invest_title);
		GVWndComBtn.CreateFunc(invest);
		// 拠点に戻るボタン
		string party_title = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME);
		InfoWnd party = new InfoWnd(ID_BTN_CLOSE, btnParty_x, btnPos_y, 0, 0, this);
		party.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, party_title);
		GVWndComBtn.CreateFunc(party);
	}
}

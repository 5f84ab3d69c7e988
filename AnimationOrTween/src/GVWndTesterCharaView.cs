/*
 * Provides a debug tester screen that previews a character still on each side, face-comment
 * cut-ins, a message frame and a background, all rebuilt from one S_DEBUG_TESTER_CHARA_PARAM held
 * in m_rParam. Buttons either toggle its flags, step its IDs with wraparound, or open a
 * GVChildTesterInput dialog; each change sets m_bInvalidate, and Rebuild reruns MakeParts, which
 * destroys and recreates every part from the current values. Character IDs are one flat range of
 * card images, then idle, then NPC entries, and background IDs are one flat range over the
 * facility, capital and culture view enums. The Get* helpers map these flat numbers back to an
 * image ID, a sprite info or a label. The dialog parses an integer and posts it as DECIDE under
 * its own window ID, which the parent registered to the matching FUNC_CHILD_* handler.
 */
using System;
using UnityEngine;

/// <summary>
/// テスター（キャラ表示）.
/// </summary>
public class GVWndTesterCharaView : GVWndViewBase
{
	//----------------------------------------------------.
	// 定数.
	//----------------------------------------------------.
	/** ボタンの幅. */
	private const int WIDTH_BUTTON = 150;
	/** ボタンの高さ. */
	private const int HEIGHT_BUTTON = 70;

	//----------------------------------------------------.
	// メンバ変数.
	//----------------------------------------------------.
	/** 表示パラメータ. */
	private S_DEBUG_TESTER_CHARA_PARAM	m_rParam;

	// WND.
	private int	ID_WND_TEXT				= MgrWnd.GetNewWindowID();
	// BTN.
	private int	ID_BTN_CHARA_LEFT		= MgrWnd.GetNewWindowID();
	private int	ID_BTN_FACE_LEFT		= MgrWnd.GetNewWindowID();
	private int	ID_BTN_MESSAGE			= MgrWnd.GetNewWindowID();
	private int	ID_BTN_BACKGROUND		= MgrWnd.GetNewWindowID();
	private int	ID_BTN_FACE_RIGHT		= MgrWnd.GetNewWindowID();
	private int	ID_BTN_CHARA_RIGHT		= MgrWnd.GetNewWindowID();
	private int ID_BTN_LEFT_INC			= MgrWnd.GetNewWindowID();
	private int ID_BTN_LEFT_DEC			= MgrWnd.GetNewWindowID();
	private int ID_BTN_RIGHT_INC		= MgrWnd.GetNewWindowID();
	private int ID_BTN_RIGHT_DEC		= MgrWnd.GetNewWindowID();
	private int ID_BTN_BACK_INC			= MgrWnd.GetNewWindowID();
	private int ID_BTN_BACK_DEC			= MgrWnd.GetNewWindowID();
	// LBL.
	private int ID_LBL_LEFT_NO			= MgrWnd.GetNewWindowID();
	private int ID_LBL_RIGHT_NO			= MgrWnd.GetNewWindowID();
	private int ID_LBL_BACK_NO			= MgrWnd.GetNewWindowID();
	// SPR.
	private int	ID_STILL_CHARA_LEFT		= MgrWnd.GetNewWindowID();
	private int	ID_STILL_CHARA_RIGHT	= MgrWnd.GetNewWindowID();
	private int	ID_STILL_BACK			= MgrWnd.GetNewWindowID();
	// CHILD.
	private int	ID_CHILD_FACE_LEFT		= MgrWnd.GetNewWindowID();
	private int	ID_CHILD_FACE_RIGHT		= MgrWnd.GetNewWindowID();
	private int	ID_CHILD_CHARA_LEFT		= MgrWnd.GetNewWindowID();
	private int	ID_CHILD_CHARA_RIGHT	= MgrWnd.GetNewWindowID();
	private int	ID_CHILD_BACK			= MgrWnd.GetNewWindowID();

	//----------------------------------------------------.
	// メソッド.
	//----------------------------------------------------.
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVWndTesterCharaView() : base()
	{
	}

	/// <summary>
	/// 開始.
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
		base.Update();

		// 戻る.
		//====================================================.
		if (Input.GetKeyDown(KeyCode.E))
		{
			MgrScene.SetNext((int)E_SYS_SCENE.MD_EDIT);
		}
	}

	/// <summary>
	/// ウィンドウの生成.
	/// 子供の作成も可.
	/// </summary>
	public override void OnCreate()
	{
		// メンバ変数の初期化.
		//==================================================.
		m_rParam = new S_DEBUG_TESTER_CHARA_PARAM();
		// Defaults give a visible first frame: background 1 and characters 1 and 2, which fall in
		// the card range when at least two card images exist. The flags stay false, so faces and
		// the message frame start hidden.
		m_rParam.m_nBackID		= 1;
		m_rParam.m_nImageIDLeft		= 1;
		m_rParam.m_nImageIDRight	= 2;

		// Fetched once and reused as the label of all three increment buttons.
		string sPlusText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PLUS);

		// サイザを作る.
		//=======================================================.
		m_Sizer = new WndSizer();
		// Lays out one row; each BeginVertical stacks a main button over its +/- pair, so left and
		// right characters and the background each get a 150x70 button with two 75x35 steppers.
		m_Sizer.BeginHorizontal();
		{			
			m_Sizer.BeginVertical();
			{
				// キャラ（左）.
				m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_CHARA_LEFT,	"キャラ（左）",
					DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this));
				{
					m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_LEFT_INC, sPlusText,
						DefsCol.UI, 75, 35, this));
					m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_LEFT_DEC, "-",
						DefsCol.UI, 75, 35, this));
				}
			}
			m_Sizer.EndVertical();
			
			// 顔（左）.
			m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_FACE_LEFT,	"顔（左）",
				DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this));
			
			// メッセージ.
			m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_MESSAGE,		"メッセージ",
				DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this));

			m_Sizer.BeginVertical();
			{
				// 背景.
				m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_BACKGROUND,	"背景",
					DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this));
				{
					m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_BACK_INC, sPlusText,
						DefsCol.UI, 75, 35, this));
					m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_BACK_DEC, "-",
						DefsCol.UI, 75, 35, this));
				}
			}
			m_Sizer.EndVertical();
			
			// 顔（右）.
			m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_FACE_RIGHT,	"顔（右）",
				DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this));
			
			m_Sizer.BeginVertical();
			{
				// キャラ（右）.
				m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_CHARA_RIGHT,	"キャラ（右）",
					DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this));
				{
					m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_RIGHT_INC, sPlusText,
						DefsCol.UI, 75, 35, this));
					m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_RIGHT_DEC, "-",
						DefsCol.UI, 75, 35, this));
				}
			}
			m_Sizer.EndVertical();
		}
		m_Sizer.EndHorizontal();
		// Builds the sized buttons at the window origin; the preview parts from MakeParts are
		// placed separately with absolute coordinates.
		m_Sizer.Create(0, 0);

		// コマンドの設定.
		//===================================================.
		RegCommand(ID_BTN_CHARA_LEFT,	FUNC_BTN_CHARA_LEFT);
		RegCommand(ID_BTN_MESSAGE,	 	FUNC_BTN_MESSAGE);
		RegCommand(ID_BTN_BACKGROUND,	FUNC_BTN_BACKGROUND);
		RegCommand(ID_BTN_CHARA_RIGHT,	FUNC_BTN_CHARA_RIGHT);
		RegCommand(ID_BTN_LEFT_INC,		FUNC_BTN_LEFT_INC);
		RegCommand(ID_BTN_LEFT_DEC,		FUNC_BTN_LEFT_DEC);
		RegCommand(ID_BTN_RIGHT_INC,	FUNC_BTN_RIGHT_INC);
		RegCommand(ID_BTN_RIGHT_DEC,	FUNC_BTN_RIGHT_DEC);
		RegCommand(ID_BTN_FACE_LEFT,	FUNC_BTN_FACE_LEFT);
		RegCommand(ID_BTN_FACE_RIGHT,	FUNC_BTN_FACE_RIGHT);
		RegCommand(ID_BTN_BACK_INC,		FUNC_BTN_BACK_INC);
		RegCommand(ID_BTN_BACK_DEC,		FUNC_BTN_BACK_DEC);
		// The child dialogs post DECIDE under these IDs, so these registrations are what route a
		// typed value back into m_rParam.
		RegCommand(ID_CHILD_CHARA_LEFT, FUNC_CHILD_CHARA_INPUT_LEFT);
		RegCommand(ID_CHILD_CHARA_RIGHT,FUNC_CHILD_CHARA_INPUT_RIGHT);
		RegCommand(ID_CHILD_BACK,		FUNC_CHILD_BACK);

		// パーツの作成.
		//===============================================.
		MakeParts();

		base.OnCreate();
	}

	/// <summary>
	/// リビルド！！.
	/// </summary>
	public override void Rebuild()
	{
		// Recreates every preview part so changes made by the handlers become visible.
		MakeParts();
		
		base.Rebuild();
	}
	
	/// <summary>
	/// ウィンドウの横幅を計算して返す.
	/// </summary>
	public static int CalcWidth()
	{
		// Fixed size; MakeParts and the dialog placement also hardcode 960 and 600 instead of
		// calling these.
		return 960;
	}
	/// <summary>
	/// ウィンドウの高さを計算して返す.
	/// </summary>
	public static int CalcHeight()
	{
		return 600;
	}
	#region プロテクトメソッド
	/// <summary>
	/// パーツの作成.
	/// </summary>
	protected void MakeParts()
	{
		// TextArea.
		//===================================================.
		MgrWnd.FindDestroy(ID_LBL_LEFT_NO);
		// Each label is destroyed before being created so repeated rebuilds never leave a
		// duplicate window under the same ID.
		InfoWndLbl info_left = new InfoWndLbl(ID_LBL_LEFT_NO,
			GetCharaLabel(m_rParam.m_nImageIDLeft), DefsCol.SYS , 0, 140, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(info_left);

		MgrWnd.FindDestroy(ID_LBL_BACK_NO);
		// Placed at x = 960 / 2 = 480, between the two character labels, all at y 140.
		InfoWndLbl back_left = new InfoWndLbl(ID_LBL_BACK_NO,
			GetBackLabel(), DefsCol.SYS , CalcWidth() / 2, 140, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(back_left);

		MgrWnd.FindDestroy(ID_LBL_RIGHT_NO);
		// Uses InfoWndLblR where the left label uses InfoWndLbl, both with x 0.
		InfoWndLblR info_right = new InfoWndLblR(ID_LBL_RIGHT_NO,
			GetCharaLabel(m_rParam.m_nImageIDRight), DefsCol.SYS , 0, 140, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(info_right);
		
		// キャラ（左）.
		//===================================================.
		MgrWnd.FindDestroy(ID_STILL_CHARA_LEFT);
		// ID 0 means no character: the still is only destroyed, but the label is still made and
		// reads "OFF.0".
		if(m_rParam.m_nImageIDLeft != 0)
		{
			int nX = 112;
			int nY = 148;
			int nWidth = MgrGVAtlas.WIDTH_OFFICER;
			int nHeight = MgrGVAtlas.HEIGHT_OFFICER;
			IWOfficer info = new IWOfficer(ID_STILL_CHARA_LEFT, 
				GetImageID(m_rParam.m_nImageIDLeft), nX, nY, nWidth, nHeight, this);
			MgrWnd.CreateSpr(info);
		}
		
		// キャラ（右）.
		//===================================================.
		MgrWnd.FindDestroy(ID_STILL_CHARA_RIGHT);
		if(m_rParam.m_nImageIDRight != 0)
		{
			// 508 places the right still relative to the screen centre of 480; the left one sits
			// at 112.
			int nX = 480+28;
			int nY = 148;
			int nWidth = MgrGVAtlas.WIDTH_OFFICER;
			int nHeight = MgrGVAtlas.HEIGHT_OFFICER;

			IWOfficer info = new IWOfficer(ID_STILL_CHARA_RIGHT,
				GetImageID(m_rParam.m_nImageIDRight), nX, nY, nWidth, nHeight, this);
			MgrWnd.CreateSpr(info);
		}

		// セリフ（左）.
		//===================================================.
		MgrWnd.FindDestroy(ID_CHILD_FACE_LEFT);
		// A face cut-in needs both its toggle and a nonzero character, so clearing a character
		// also hides its face.
		if(m_rParam.m_bFaceLeft && m_rParam.m_nImageIDLeft != 0)
		{
			int nHeight = GVCutInOfficerComment.CalcHeight();

			int nX = 0;
			// Aligns the cut-in's bottom edge with the 600-pixel window bottom.
			int nY = 600 - nHeight;
			
			// The parent is null rather than this window, and the layer is OVER, so the cut-in is
			// a separate top-level window located only by its ID.
			InfoWnd info = new InfoWnd(ID_CHILD_FACE_LEFT, nX, nY, 
				GVCutInOfficerComment.CalcWidth(), GVCutInOfficerComment.CalcHeight(),
				(WndBase)null){
				PARAM = GetImageID(m_rParam.m_nImageIDLeft)
				,LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
			};
			MgrWnd.CreateWindow<GVCutInOfficerComment>(info);
		}

		// セリフ（右）.
		//===================================================.
		MgrWnd.FindDestroy(ID_CHILD_FACE_RIGHT);
		if(m_rParam.m_bFaceRight && m_rParam.m_nImageIDRight != 0)
		{
			int nHeight = GVCutInOfficerComment.CalcHeight();

			int nX = 0;
			int nY = 600 - nHeight;
			
			// Built through InfoWndR with the same x 0 as the left cut-in.
			InfoWnd info = new InfoWndR(ID_CHILD_FACE_RIGHT, nX, nY, 
				GVCutInOfficerComment.CalcWidth(), GVCutInOfficerComment.CalcHeight(),
				(WndBase)null){
				PARAM = GetImageID(m_rParam.m_nImageIDRight)
				,LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
			};
			MgrWnd.CreateWindow<GVCutInOfficerComment>(info);
		}
		
		// 背景.
		//===================================================.
		MgrWnd.FindDestroy(ID_STILL_BACK);
		// Background 0 means none; only the destroy above runs.
		if(m_rParam.m_nBackID != 0)
		{
			InfoWnd info_back = GetBackInfo();
			MgrWnd.CreateSpr(info_back);
		}
		
		// テキスト.
		//===================================================.
		MgrWnd.FindDestroy(ID_WND_TEXT);
		if(m_rParam.m_bDrawMessage)
		{
			// x = 220 and width 519, so the frame spans 220..739; y 451 plus height 149 ends
			// exactly at 600.
			int nX = 480-260;
			int nY = 451;
			int nWidth = 519;
			int nHeight = 149;
			MgrWnd.CreateWindow<WndBase>(new InfoWnd(  ID_WND_TEXT
				, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG
				, nX, nY, nWidth, nHeight, this, (UIAtlas)null, (string)null)
				{LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT});
		}
	}

	/// <summary>
	/// キャラクター入力ダイアログの作成.
	/// </summary>
	protected void MakeCharaDialog(E_SIDE eSide)
	{
		// Both character dialogs are destroyed first, so at most one is open at a time, whichever
		// side was pressed last.
		MgrWnd.FindDestroy(ID_CHILD_CHARA_LEFT);
		MgrWnd.FindDestroy(ID_CHILD_CHARA_RIGHT);

		int nID = (eSide == E_SIDE.LEFT) ? ID_CHILD_CHARA_LEFT : ID_CHILD_CHARA_RIGHT;
		// Left dialog sits at the margin; right is mirrored, e.g. 960 - MX - 300 so its right edge
		// is MX from the edge.
		int nX = (eSide == E_SIDE.LEFT) ? WndBase.MX : 960 - WndBase.MX - GVChildTesterInput.CalcWidth();
		// The dialog's own height is used as its y offset, so it sits one dialog height below the
		// top.
		int nY = GVChildTesterInput.CalcHeight();
		InfoWnd info = new InfoWnd(nID, nX, nY,
			GVChildTesterInput.CalcWidth(), GVChildTesterInput.CalcHeight(), this);
		MgrWnd.CreateWindow<GVChildTesterInput>(info);
	}
	
	/// <summary>
	/// 背景入力ダイアログの作成.
	/// </summary>
	protected void MakeBackDialog()
	{
		MgrWnd.FindDestroy(ID_CHILD_BACK);

		int nID = ID_CHILD_BACK;
		// Centres the dialog: 480 - 300 / 2 = 330.
		int nX = 960 / 2 - GVChildTesterInput.CalcWidth() / 2;
		int nY = GVChildTesterInput.CalcHeight();
		InfoWnd info = new InfoWnd(nID, nX, nY,
			GVChildTesterInput.CalcWidth(), GVChildTesterInput.CalcHeight(), this);
		MgrWnd.CreateWindow<GVChildTesterInput>(info);
	}
	
	
	/// <summary>
	/// キャラ数を取得する.
	/// </summary>
	protected int GetCharaNum()
	{
		// Must match the ranges used by GetImageID and GetCharaLabel; it is the largest valid flat
		// character ID, e.g. 100 + 10 + 20 = 130.
		int nCardNum = MgrGVFix.GetArrayCard().GetMaxImageID();
		int nIdleNum = MgrGVFix.GetArrayNPC().GetIdleNum();				// マスター	.
		int nNPCNum = MgrGVFix.GetArrayNPC().GetNPCNum();				// NPC		.

		return nCardNum + nIdleNum + nNPCNum;
	}
	
	/// <summary>
	/// 背景数を取得する.
	/// </summary>
	protected int GetBackNum()
	{
		// Counts enum members, so adding a view enum value extends the background range
		// automatically.
		int nFacilityNum = System.Enum.GetValues(typeof(E_SYS_VIEW_FACILITY)).Length;
		int nCapitalNum = System.Enum.GetValues(typeof(E_SYS_VIEW_CAPITAL)).Length;
		int nCultureNum = System.Enum.GetValues(typeof(E_SYS_VIEW_CULTURE)).Length;
		return nFacilityNum + nCapitalNum + nCultureNum;
	}
	
	/// <summary>
	/// IDから画像IDのデータを取ってくる.
	/// </summary>
	protected int GetImageID(int nParamID)
	{
		int nCardNum = MgrGVFix.GetArrayCard().GetMaxImageID();
		int nIdleNum = MgrGVFix.GetArrayNPC().GetIdleNum();				// マスター	.
		// Flat IDs 1..nCardNum are card images, then nIdleNum idle entries, then NPCs. With 100
		// cards and 10 idle: 50 stays 50, 105 becomes 5 + 1000 = 1005, and 115 becomes 5 + 2000 =
		// 2005.
		int nMasterNum = nCardNum + nIdleNum;
		int nIdleFacilityNum = nCardNum;						// アイドル.

		// NPC.
		if(nParamID > nMasterNum)
		{
			int nNPCID = nParamID - nMasterNum;
			return nNPCID + 2000;				// NPCのイメージのベース.
		}
		
		// アイドル.
		if(nParamID > nIdleFacilityNum)
		{
			int nNPCID = nParamID - nIdleFacilityNum;
			return nNPCID + 1000;			// マスターのイメージのベース.
		}

		// オフィサー.
		return nParamID;
	}
	
	/// <summary>
	/// ラベルを取得する.
	/// </summary>
	protected string GetCharaLabel(int nParamID)
	{
		// Same split as GetImageID, so labels and images stay in step: 50, 105 and 115 give
		// "OFF.50", "IDOL.5" and "NPC.5".
		int nCardNum = MgrGVFix.GetArrayCard().GetMaxImageID();
		int nIdleNum = MgrGVFix.GetArrayNPC().GetIdleNum();				// マスター	.
		int nMasterNum = nCardNum + nIdleNum;
		int nIdleFacilityNum = nCardNum;								// アイドル.
		
		// NPC.
		if(nParamID > nMasterNum)
		{
			int nNPCID = nParamID - nMasterNum;
			return string.Format("NPC.{0}", nNPCID);
		}
		
		// アイドル.
		if(nParamID > nIdleFacilityNum)
		{
			int nNPCID = nParamID - nIdleFacilityNum;
			return string.Format("IDOL.{0}", nNPCID);
		}

		// オフィサー.
		return string.Format("OFF.{0}", nParamID);
	}

	/// <summary>
	/// 背景の情報を取ってくる.
	/// </summary>
	protected InfoWnd GetBackInfo()
	{
		int nParamID = m_rParam.m_nBackID;

		int nFacilityNum = System.Enum.GetValues(typeof(E_SYS_VIEW_FACILITY)).Length;
		int nCapitalNum = System.Enum.GetValues(typeof(E_SYS_VIEW_CAPITAL)).Length;
		// With 5 facility, 3 capital and 4 culture values, ID 3 gives facility 3, 7 gives capital
		// view 2 and 10 gives culture view 2.
		int nMasterFacilityNum = nFacilityNum + nCapitalNum;
		int nFacilityNum1 = nFacilityNum;
		
		// 文化区.
		if(nParamID > nMasterFacilityNum)
		{
			int nCultureViewID = nParamID - nMasterFacilityNum;
			// Every background variant fills the full 960x600 window on the BACK layer under the
			// same ID_STILL_BACK, so one destroy clears whichever was shown.
			return new IWViewCultureSprC(ID_STILL_BACK, nCultureViewID, 1,
				0,0,960,600,this){LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK};
		}
		
		// 首都区.
		if(nParamID > nFacilityNum1)
		{
			int nViewID = nParamID - nFacilityNum1;
			return new IWViewCaptialSprC(ID_STILL_BACK, nViewID,
				0,0,960,600,this){LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK};
		}

		// 本部区.
		int nFacilityID = nParamID;
		return new IWViewFacilitySprC(ID_STILL_BACK, nFacilityID,
			0,0,960,600,this){LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK};
	}
	/// <summary>
	/// ラベルを取得する.
	/// </summary>
	protected string GetBackLabel()
	{
		int nParamID = m_rParam.m_nBackID;

		// Mirrors GetBackInfo's split, so ID 7 reads "Cap.2" in the example above; ID 0 reads
		// "Fac.0" even though no sprite is drawn.
		int nFacilityNum = System.Enum.GetValues(typeof(E_SYS_VIEW_FACILITY)).Length;
		int nCapitalNum = System.Enum.GetValues(typeof(E_SYS_VIEW_CAPITAL)).Length;
		int nMasterFacilityNum = nFacilityNum + nCapitalNum;
		int nFacilityNum1 = nFacilityNum;

		// 文化区.
		if(nParamID > nMasterFacilityNum)
		{
			int nCultureViewID = nParamID - nMasterFacilityNum;
			return string.Format("Cul.{0}", nCultureViewID);
		}
		
		// 首都区.
		if(nParamID > nFacilityNum1)
		{
			int nViewID = nParamID - nFacilityNum1;
			return string.Format("Cap.{0}", nViewID);
		}

		// 本部区.
		int nFacilityID = nParamID;
		return string.Format("Fac.{0}", nFacilityID);
	}

	#endregion
	#region イベント
	/// <summary>
	/// キャラ（左）ボタン押下時.
	/// </summary>
	protected bool FUNC_BTN_CHARA_LEFT(int _type, object _param)
	{
		// Only the COMMAND type is handled; returning false leaves other command types to other
		// handlers.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			MakeCharaDialog(E_SIDE.LEFT);
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// キャラ（左）増やす押下時.
	/// </summary>
	protected bool FUNC_BTN_LEFT_INC(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Valid values run from 0 through GetCharaNum inclusive; stepping past the top wraps
			// to 0 (none), e.g. 130 goes to 0 when the count is 130.
			m_rParam.m_nImageIDLeft++;
			if(m_rParam.m_nImageIDLeft > GetCharaNum())
			{
				m_rParam.m_nImageIDLeft = 0;
			}

			// Only marks the window dirty; the new still appears when the parts are rebuilt.
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// キャラ（左）減らす押下時.
	/// </summary>
	protected bool FUNC_BTN_LEFT_DEC(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_rParam.m_nImageIDLeft--;
			// Going below 0 wraps to the last ID, so 0 steps to 130 in the example count.
			if(m_rParam.m_nImageIDLeft < 0)
			{
				m_rParam.m_nImageIDLeft = GetCharaNum();
			}
			
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// 顔（左）ボタン押下時.
	/// </summary>
	protected bool FUNC_BTN_FACE_LEFT(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Flips the flag; the face still needs a nonzero left character to appear.
			m_rParam.m_bFaceLeft = m_rParam.m_bFaceLeft ? false : true;
			
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// 顔（右）ボタン押下時.
	/// </summary>
	protected bool FUNC_BTN_FACE_RIGHT(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_rParam.m_bFaceRight = m_rParam.m_bFaceRight ? false : true;
			
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// メッセージボタン押下時.
	/// </summary>
	protected bool FUNC_BTN_MESSAGE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_rParam.m_bDrawMessage = m_rParam.m_bDrawMessage ? false : true;
			
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// 背景ボタン押下時.
	/// </summary>
	protected bool FUNC_BTN_BACKGROUND(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Opens the centred input dialog, whose DECIDE arrives at FUNC_CHILD_BACK.
			MakeBackDialog();
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// 背景増やす押下時.
	/// </summary>
	protected bool FUNC_BTN_BACK_INC(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_rParam.m_nBackID++;
			// Same wraparound as the character steppers, over 0..GetBackNum.
			if(m_rParam.m_nBackID > GetBackNum())
			{
				m_rParam.m_nBackID = 0;
			}
			
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// 背景減らす押下時.
	/// </summary>
	protected bool FUNC_BTN_BACK_DEC(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_rParam.m_nBackID--;
			if(m_rParam.m_nBackID < 0)
			{
				m_rParam.m_nBackID = GetBackNum();
			}
			
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// キャラ（右）ボタン押下時.
	/// </summary>
	protected bool FUNC_BTN_CHARA_RIGHT(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			MakeCharaDialog(E_SIDE.RIGHT);
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// キャラ（右）増やす押下時.
	/// </summary>
	protected bool FUNC_BTN_RIGHT_INC(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_rParam.m_nImageIDRight++;
			// Same 0..GetCharaNum wraparound as the left side.
			if(m_rParam.m_nImageIDRight > GetCharaNum())
			{
				m_rParam.m_nImageIDRight = 0;
			}
			
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// キャラ（右）減らす押下時.
	/// </summary>
	protected bool FUNC_BTN_RIGHT_DEC(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_rParam.m_nImageIDRight--;
			if(m_rParam.m_nImageIDRight < 0)
			{
				m_rParam.m_nImageIDRight = GetCharaNum();
			}
			
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
#endregion
	#region キャラ又は背景表示の子供.
	/// <summary>
	/// 左右の列挙.
	/// </summary>
	protected enum E_SIDE
	{
		LEFT,
		RIGHT,
	}

	/// <summary>
	/// キャラ表示の子供で入力された値.
	/// </summary>
	protected bool FUNC_CHILD_CHARA_INPUT_LEFT(int _type, object _param)
	{
		// Receives the dialog's DECIDE post; _param is the int from GetInputID.
		if (_type == (int)GVChildTesterInput.E_COM.DECIDE)
		{
			// The typed value is stored as given; only the +/- handlers wrap a value into the
			// counted range.
			m_rParam.m_nImageIDLeft = (int)_param;
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
	protected bool FUNC_CHILD_CHARA_INPUT_RIGHT(int _type, object _param)
	{
		if (_type == (int)GVChildTesterInput.E_COM.DECIDE)
		{
			m_rParam.m_nImageIDRight = (int)_param;
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// 背景表示の子供で入力された値.
	/// </summary>
	protected bool FUNC_CHILD_BACK(int _type, object _param)
	{
		if (_type == (int)GVChildTesterInput.E_COM.DECIDE)
		{
			// A typed 0, or text that fails to parse, clears the background.
			m_rParam.m_nBackID = (int)_param;
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
#endregion
}

/// <summary>
/// テスター（入力）.
/// </summary>
public class GVChildTesterInput : ChildBase
{
	//----------------------------------------------------.
	// 定数.
	//----------------------------------------------------.
	/// <summary>
	/// 共通の命令.
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// DECIDE follows as 23; the parent handlers compare against DECIDE.
		/// </summary>
		INVALID = 22,			// 無効.
		DECIDE,

	}
	
	//----------------------------------------------------.
	// メンバ変数.
	//----------------------------------------------------.
	// WND.
	private int	ID_CHILD_EDIT				= MgrWnd.GetNewWindowID();
	// BTN.
	private int	ID_BTN_DECIDE				= MgrWnd.GetNewWindowID();

	//----------------------------------------------------.
	// メソッド.
	//----------------------------------------------------.
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildTesterInput() : base()
	{
	}
	
	/// <summary>
	/// 開始.
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
		base.Update();
	}
	
	/// <summary>
	/// ウィンドウの生成.
	/// 子供の作成も可.
	/// </summary>
	public override void OnCreate()
	{
		// サイザを作る.
		//=======================================================.
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		{
			// ウィンドウID（入力）.
			{
				// Single-line edit for the number; it is later read back through MgrWnd.Find with
				// ID_CHILD_EDIT.
				ChildParamEdit param = new ChildParamEdit(MgrSystem.FS_W16, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE),
					6, -2);
				InfoWnd info = new InfoWnd(ID_CHILD_EDIT, 150, 40, this);
				info.PARAM = param;
				
				m_Sizer.Insert(ChildEdit.CreateFunc, info);
			}

			// 設定.
			{
				m_Sizer.Insert(WndLblBtn.CreateFunc, new InfoWndLblBtn(ID_BTN_DECIDE,
					MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION), DefsCol.SYS, 100, 40, this));
			}
		}
		m_Sizer.EndHorizontal();
		// Offsets the row by the margins, which CalcHeight adds twice around the 40-pixel
		// controls.
		m_Sizer.Create(WndBase.MX, WndBase.MY);

		// コマンドの設定.
		//===================================================.
		RegCommand(ID_BTN_DECIDE,		FUNC_BTN_DECIDE);

		base.OnCreate();
	}

	/// <summary>
	/// ウィンドウの横幅を計算して返す.
	/// </summary>
	public static int CalcWidth()
	{
		// Parents use this to place the dialog, e.g. the right-side and centred positions.
		return 150 + 150;
	}
	/// <summary>
	/// ウィンドウの高さを計算して返す.
	/// </summary>
	public static int CalcHeight()
	{
		return 40 + WndBase.MY * 2;
	}
	#region プロテクトメソッド
	/// <summary>
	/// 入力IDの取得.
	/// </summary>
	protected int GetInputID()
	{
		// Returns 0 if the edit is gone or its text is not an integer, so an empty or bad entry
		// becomes 0 (none) in the parent.
		ChildEdit edit = MgrWnd.Find(ID_CHILD_EDIT) as ChildEdit;
		if(edit != null)
		{
			int nID;
			if(int.TryParse(edit.GetText(), out nID))
			{
				return nID;
			}
		}

		return 0;
	}
#endregion
	#region イベント
	/// <summary>
	/// 設定ボタン押下時.
	/// </summary>
	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		// Posts DECIDE with the parsed value under this dialog's ID, then destroys the dialog, so
		// each dialog sends at most one value.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// 変更.
			PostCommand(ID, (int)E_COM.DECIDE, GetInputID());

			// 消える.
			Destroy();

			return true;
		}
		
		return false;
	}
	#endregion
}
/// <summary>
/// Plain class, so unset fields default to false and 0 until OnCreate assigns the starting IDs.
/// </summary>
public class S_DEBUG_TESTER_CHARA_PARAM{
	
	public	bool		m_bDrawMessage;		// メッセージを描画するか.
	/// <summary>
	/// A flat character ID, where 0 means none and other values are split by GetImageID into card,
	/// idle and NPC ranges.
	/// </summary>
	public	int			m_nImageIDLeft;		// オフィサーＩＤ.
	public	int			m_nImageIDRight;	// オフィサーＩＤ.
	/// <summary>
	/// Shows the left cut-in only while m_nImageIDLeft is nonzero.
	/// </summary>
	public	bool		m_bFaceLeft;		// 顔を左に描画するか.
	public	bool		m_bFaceRight;		// 顔を右に描画するか.

	/// <summary>
	/// A flat background ID, where 0 means none and other values are split by GetBackInfo into
	/// facility, capital and culture ranges.
	/// </summary>
	public	int		 	m_nBackID;			// 背景ＩＤ.

};

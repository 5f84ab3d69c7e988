/*
 * Shows the regulation text from the login data in a text area, followed by a checkbox and an
 * agree label. It then resizes itself, centred, to the measured content height. An invisible layer
 * over the content reposts drag and release, and toggling the checkbox posts its checked state.
 */
using UnityEngine;

public class GVChildRegulation : ChildFlickable
{
	private int ID_CHK = MgrWnd.GetNewWindowID();
	private int ID_TEXTAREA = MgrWnd.GetNewWindowID();
	private int ID_LAYER = MgrWnd.GetNewWindowID();

	//! コンストラクタ
	public GVChildRegulation()
	{
	}

	//! 開始
	public void Start()
	{
		base.Start();
	}

	//! 更新 
	public void Update()
	{
		base.Update();
	}

	//! ウィンドウ作成時コール
	public override void OnCreate()
	{
		S_RECV_LOGIN_DATA data = GetParam<S_RECV_LOGIN_DATA>();

		int paddingX = 7;
		int posY = WndBase.MY;
		int chkSize = 32;
		int fontSize = MgrSystem.FS_W16;
		int padding = 39;

		//! テキストエリアを作る必要がある
		string strText = data.REGULATION;
		InfoWndLbl instIWExpView = new InfoWndLbl(
			ID_TEXTAREA,
			strText,
			DefsCol.UI,
			paddingX,
			posY,
			fontSize,
			this);
		GVWPTextArea instClassWP = new GVWPTextArea(padding, -20);
		instIWExpView.PARAM = instClassWP;
		GVWndTextArea.CreateFunc(instIWExpView);

		// Adds the text area's measured height, using the same padding and -20 passed to
		// GVWPTextArea, plus the MHY margin. This puts the checkbox just below the text.
		posY += GVWndTextArea.CalcHeight(padding, fontSize, strText, -20);;
		posY += WndBase.MHY;


		InfoWnd instChk = new InfoWnd(
			ID_CHK,
			paddingX,
			posY,
			chkSize,
			chkSize,
			this);
		GVWndCheck instIWChk = GVWndCheck.CreateFunc(instChk);
		if(instIWChk != null)
		{
			instIWChk.ExpandColSize(4f, 4f);
		}


		//! ラベル
		string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_AGREE);
		// The label sits right of the checkbox at x = 7 + 32 + 6 = 45. It is shifted down by 32/4
		// = 8.
		InfoWndLbl instIWLbl = new InfoWndLbl(
			strMes,
			DefsCol.UI,
			paddingX+chkSize+6,
			posY+chkSize/4,
			fontSize,
			this);
		MgrWnd.CreateLbl(instIWLbl);

		// After the checkbox height and an 8-pixel gap, posY is the full content height. Both the
		// layer and Resize use it.
		posY += chkSize + 8;


		MakeLayer(posY);


		//! 親のウインドウサイズ更新
		int retW = CalcWidth();
		int retH = posY;
		Resize(new Vector2(retW, retH), E_RESIZE_MODE.CENTER);


		RegCommand(ID_CHK, new CmdTable(FUNC_CHK));


		base.OnCreate();
	}


	public int GetScrollHeight()
	{
		return m_infoInit.HEIGHT;
	}


	//! 開始サイズを返す
	public static new int CalcWidth()
	{
		return 855;
	}
	public static new int CalcHeight()
	{
		return 1200;
	}


	//! レイヤー作成
	protected void MakeLayer(int nY)
	{
		// The layer starts at (7, MY) with the initial window width, and the content height nY as
		// its height.
		MgrWnd.CreateBtn(new InfoWnd(
			ID_LAYER,
			MgrWnd.Inst.ATLAS,
			MgrWnd.Inst.PATH_FRAME_NULL,
			7,
			WndBase.MY,
			m_infoInit.WIDTH,
			nY,
			this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = GetZ() + 2,
		});
		RegCommand(ID_LAYER, new CmdTable(FUNC_TEXTAREA));
	}
	//! テキストエリア上での操作
	protected bool FUNC_TEXTAREA(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.DRAG || _type == (int)E_COMMAND_TYPE.RELEASE)
		{
			PostCommand(ID, _type, _param);
			return true;
		}
		return false;
	}


	//! チェックの挙動
	protected bool FUNC_CHK(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			GVWndCheck wndChk = MgrWnd.Find(ID_CHK) as GVWndCheck;
			// The checkbox's IS_CHECK value is sent as the parameter under the COMMAND type, so
			// the owner receives the agreement state.
			PostCommand(ID, _type, wndChk.IS_CHECK);
			return true;
		}
		return false;
	}
}

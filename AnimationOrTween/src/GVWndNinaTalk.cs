/*
 * Builds a tutorial guide dialogue. It shows the card of NPC 2009 and attaches a message frame to
 * that card as a slave window. The frame holds the NPC's name and a text area whose text depends
 * on which tutorial is active. The window is sized to the officer card.
 */
using UnityEngine;

public class GVWndNinaTalk : WndBase {

	private const int X_MSG = -40;
	private const int Y_MSG = 356;
	private const int W_MSG = 485;
	private const int H_MSG = 96;

	private const int X_NAME = 13;	//本文でアジャスト済み
	private const int Y_NAME = 12;

	//ウィンドウ
	private int ID_WND_CARD = MgrWnd.GetNewWindowID();
	private int ID_WND_BASE = MgrWnd.GetNewWindowID();

	private int ID_WND_TALK = MgrWnd.GetNewWindowID();

	//吹き出し
	private int ID_SPR_CHEEK = MgrWnd.GetNewWindowID();

	//テキスト用
	private int NAME_FONT_SIZE = MgrSystem.FS_W16;
	private int MSG_FONT_SIZE = MgrSystem.FS_W16;

	/// <summary>
	/// These offsets place the message body inside the frame, below the name at Y_NAME.
	/// </summary>
	private int MES_X = 12;	//吹き出しに対してのアジャスト
	private int MES_Y = 47;

	//処理

	//コンストラクタ
	public GVWndNinaTalk()
	{
	}

	//Use this for initialization
	void Start () {
		//親のスタートを読んで終了
		base.Start();
	}

	//Update is called once per frame
	void Update () {
		//親のアップデート
		base.Update();
	}

	//作成（継承して共通で作る事もできます）
	public override void OnCreate()
	{
		MakeNinaTalk();

		//親のクリエイトを読んで終了
		base.OnCreate();
	}

	//計算幅・高さ
	public static int CalcWidth()
	{
		return MgrGVAtlas.WIDTH_OFFICER;
	}
	public static int CalcHeight()
	{
		return MgrGVAtlas.HEIGHT_OFFICER + MY;
	}

	protected void MakeNinaTalk()
	{
		int nCardId = 2009;
		S_FIX_NPC cFix = MgrGVFix.FindDataNPC(nCardId);
		// Without NPC data nothing is created, and the window stays empty.
		if(cFix == null){
			return;
		}

		WndSprite cCard = MgrWnd.CreateSpr(new IWOfficer(ID_WND_CARD, (int)cFix.IMAGE_ID, 0, 0, this));

		// The frame is a child of the card, not of this window, so (-40, 356) is measured from the
		// card; it is 485x96.
		InfoWnd cBase = new InfoWnd(ID_WND_BASE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, X_MSG, Y_MSG, W_MSG, H_MSG, cCard, null, null);
			cBase.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase cFrame = MgrWnd.CreateWindow<WndBase>(cBase);

		InfoWndLbl cName = new InfoWndLbl(cFix.NAME, DefsCol.MSG_NAME, X_NAME, Y_NAME, NAME_FONT_SIZE, cFrame);
		MgrWnd.CreateLbl(cName);

		//補正
		string strMes = GetComment();

		InfoWndLbl mes = new InfoWndLbl(ID_WND_TALK, strMes, DefsCol.UI, MES_X, MES_Y, MSG_FONT_SIZE, cFrame);
		mes.PARAM = new GVWPTextArea(22, -20);

		GVWndTextArea.CreateFunc(mes);
	}

	/// <summary>
	/// The checks run in order and each match overwrites the previous one, so the last true
	/// tutorial wins. For example, lottery and fleet both active gives guide 03. With none active,
	/// an empty string is passed to ReplaceMsg.
	/// </summary>
	protected string GetComment()
	{
		string strComment = string.Empty;

		//お宝配置解説
		if(TBL_TUTORIAL.IsLotteryTutorial()){
			strComment = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TUTORIAL_GUIDE_01);
		}

		//初配属解説
		if(TBL_TUTORIAL.IsDeptTutorialOnly()){
			strComment = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TUTORIAL_GUIDE_02);
		}

		//初編成解説
		if(TBL_TUTORIAL.IsFleetTutorial()){
			strComment = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TUTORIAL_GUIDE_03);
		}

		//艦隊更新解説
		if(TBL_TUTORIAL.IsFleetUpdateTutorial()){
			strComment = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_TUTORIAL_GUIDE_04);
		}

		return Util.ReplaceMsg(strComment);
	}
}

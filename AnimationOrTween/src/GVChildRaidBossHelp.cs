/*
 * Builds a help window with a message label, a close button and a scrollable list. The list's rows
 * come from the window's List<string> parameter, one row per string. OnCreate sets up the label,
 * the button and the list, then registers the close handler. Pressing the button posts the CLOSE
 * command under this window's own ID.
 */
using UnityEngine;
using System.Collections.Generic;


/*===========================================================================*/
/*===========================================================================*/
/*!
// レイドバトルヘルプ
*/
public class GVChildRaidBossHelp : ChildBase
{
	public enum E_COM : int
	{
		INVALID = 22,
		/// <summary>
		/// CLOSE follows INVALID = 22, so its value is 23.
		/// </summary>
		CLOSE,
	}


	/// <summary>
	/// Number of rows visible at once. It is passed to both the list height calculation and the
	/// list parameter.
	/// </summary>
	private const int DEF_SHOW_CNT = 6;


    private List<GVSPItemRaidBossHelp> m_arList;

	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();


	/*==========================*/
	//! コンストラクタ
	public GVChildRaidBossHelp()
	{
	}


	/*==========================*/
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
		int posY = -216;
		int fontSize = MgrSystem.FS_W20;
		MgrWnd.CreateLbl(new InfoWndLblC(
			MgrWnd.GetNewWindowID(),
			MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_HELP2),
			DefsCol.UI,
			0,
			posY,
			fontSize,
			this
			));


		//! 閉じるボタン
		int posX = 21;
		int size = 57;
		int height = 60;
		// These values centre the button on its anchor: 57/2 gives 28 with integer division, so
		// closeX = -28, and closeY = -30.
		int closeX = 0 - size/2;
		int closeY = 0 - height/2;
		IWBtnBtnR btnClose = new IWBtnBtnR(
			ID_BTN_CLOSE,
			posX,
            closeX,
            closeY,
            size,
            height,
			this
			);
		MgrWnd.CreateBtn(btnClose);


        MakeItemList();


		//! コマンド登録
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));


		base.OnCreate();
	}


	//! 開始サイズを返す
	public static int CalcWidth()
	{
		return 670;
	}
	public static int CalcHeight()
	{
		return 500;
	}


	//! ヘルプリスト
	protected void MakeItemList()
	{
		MgrWnd.FindDestroy(ID_CHILD_LIST);

		m_arList = GetList();

		int retW = GVChildListRaidBossHelp.CalcWidth();
		int retH = GVChildListRaidBossHelp.CalcHeight(DEF_SHOW_CNT);

		// Arguments are the visible row count, the total row count and the rows. With the slider
		// bar on, lists longer than six rows get a slider.
		GVSPListRaidBossHelp sp_param = new GVSPListRaidBossHelp(DEF_SHOW_CNT, m_arList.Count, m_arList);
		sp_param.SetSliderBar(true);

		var wnd = MgrWnd.Find(ID_CHILD_LIST) as GVChildListRaidBossHelp;
		if(wnd == null)
		{
			int posX = 24;
			int posY = 56;
			MgrWnd.CreateWindow<GVChildListRaidBossHelp>(new InfoWnd(
				ID_CHILD_LIST,
				posX,
				posY,
				retW,
				retH,
				this
				) { PARAM = sp_param });
		}
		else
		{
			wnd.Refresh(m_arList);
		}
	}
	protected List<GVSPItemRaidBossHelp> GetList()
	{
		List<GVSPItemRaidBossHelp> retAr = new List<GVSPItemRaidBossHelp>();
		// Each string becomes one row, numbered from 0 in parameter order. An empty parameter list
		// yields an empty row list.
		List<string> ar = GetParam<List<string>>();
		int i = 0;
		foreach (string strMes in ar)
		{
			GVSPItemRaidBossHelp charInfo = new GVSPItemRaidBossHelp(i, strMes);
			retAr.Add(charInfo);
			i++;
		}
        return retAr;
	}


	//! 閉じるボタン
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Only the COMMAND type triggers the close. Every other type returns false.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}
}

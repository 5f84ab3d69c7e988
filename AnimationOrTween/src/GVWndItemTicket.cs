/*
 * Shows the player's ticket-category items in a two-column grid and converts a selected one
 * through a server request. MakeList builds the grid data from GetItemList on create and on every
 * rebuild. Selecting a cell runs FUNC_CHILD_GRID, which compares the held count with the master
 * data's NEED_NUM and then shows either a shortage notice or a confirmation. Confirming sends
 * ITEM_CONVERT with the ID saved in m_nConvertItemID. The reply in CB_ITEM_CONV_S reloads player
 * status and items and shows a result message whose close callback sets the invalidation flag.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 発券.
/// </summary>
public class GVWndItemTicket : WndBase
{
	/** 2列固定. */
	private static int DEF_COLS = 2;
	/** 3行固定. */
	private static int DEF_ROWS = 3;

	/// <summary>
	/// Per-instance ID of the child grid, taken from MgrWnd so MakeList can find or destroy that
	/// child and route its commands.
	/// </summary>
	private int ID_GRID_ITEM_ITEM_LIST = MgrWnd.GetNewWindowID();

	/** 変換対象アイテム. */
	private int m_nConvertItemID;
	/** 描画用アイテムリスト. */
	private List<GVSPItemItem> m_arList = null;

	/// <summary>
	/// AWAKE.
	/// </summary>
	public void Start()
	{
		//	親クラスのStart関数を実行
		base.Start();
	}
	/// <summary>
	/// UPDATE.
	/// </summary>
	public void Update()
	{
		//	親クラスのUpdate関数を実行
		base.Update();
	}
	/// <summary>
	/// 生成.
	/// </summary>
	public override void OnCreate()
	{
		// The list is built before base.OnCreate, so the grid child and its command handler
		// already exist when the creation event runs.
		MakeList();

		base.OnCreate(); // 生成イベント実行
	}


	/// <summary>
	/// 挙動.
	/// </summary>
	public override void Rebuild()
	{
		MakeList();
							
		//	親クラスのRebuild関数を実行
		base.Rebuild();
	}

	/// <summary>
	/// ウィンドウ横幅.
	/// </summary>
	public static int CalcWidth()
	{
		return 911;
	}
	/// <summary>
	/// ウィンドウ縦幅.
	/// </summary>
	public static int CalcHeight()
	{
		return 430;
	}


	/// <summary>
	/// リスト作成.
	/// </summary>
	protected void MakeList()
	{
		// Removes the previous grid child so a rebuild starts from a fresh window.
		MgrWnd.FindDestroy(ID_GRID_ITEM_ITEM_LIST);
		// 変換可能アイテムを取得
		m_arList = GetItemList();

		// リスト要素作成
		int nGridRow = Mathf.CeilToInt((float)m_arList.Count / (float)DEF_COLS);
		// Rows are the item count divided by the column count, rounded up, with DEF_ROWS as the
		// floor. For example, 7 items give ceil(7/2) = 4 rows, and the 6-entry minimum from
		// GetItemList gives 3.
		nGridRow = (nGridRow < DEF_ROWS) ? DEF_ROWS : nGridRow;
		// Wraps m_arList with the column and row counts computed above; the same counts size the
		// child window created below.
		GVSPGridItem spList = new GVSPGridItem(DEF_COLS, DEF_COLS, DEF_ROWS, nGridRow, 3, m_arList);
		spList.SetSliderBar(true);
		//	リストウィンドウ作成
		GVChildGridItem childList = MgrWnd.Find(ID_GRID_ITEM_ITEM_LIST) as GVChildGridItem;
		if (childList == null)
		{
			int nX = 28;
			int nY = 37;
			MgrWnd.CreateWindow<GVChildGridItem>(new InfoWnd(ID_GRID_ITEM_ITEM_LIST, nX, nY, GVChildGridItem.CalcWidth(DEF_COLS, DEF_ROWS, nGridRow, 3) , GVChildGridItem.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS, 3), this) { PARAM = spList });
		}
		else
		{
			childList.Refresh(m_arList);
		}

		// Routes the grid's commands to FUNC_CHILD_GRID; this runs on every create and every
		// rebuild.
		RegCommand(ID_GRID_ITEM_ITEM_LIST, FUNC_CHILD_GRID);
	}

	/// <summary>
	/// 変換可能なアイテムリストを作成.
	/// </summary>
	protected List<GVSPItemItem> GetItemList()
	{
		// The output keeps the order of ITEM_ARRAY and skips held items that lack master data or
		// are not G_TICKET.
		List<GVSPItemItem> arList = new List<GVSPItemItem>();

		// プレイヤーの所持しているアイテム一覧
		foreach (var item in MgrGVPlayer.ITEM_LIST.ITEM_ARRAY)
		{
			//   マスターデータの該当アイテム情報検索
			var fixItem = MgrGVFix.FindDataItem(item.ID);
			if (fixItem == null)
			{
				continue;
			}

			// チケット以外はパス
			if (fixItem.CATEGORY != (int)E_ITEM_KIND.G_TICKET)
			{
				continue;
			}

			// アイテムリストに追加
			var sp = new GVSPItemItem(item, 3);
			sp.SetEnable(true);
			arList.Add(sp);
		}

		// 足りない項目は、空アイテムを追加
		for (int i = arList.Count; i < (DEF_COLS * DEF_ROWS); i++)
		{
			var sp = new GVSPItemItem(3);
			sp.SetEnable(false);
			arList.Add(sp);
		}

		return arList;
	}

	/// <summary>
	/// 関数[子グリッド].
	/// </summary>
	protected bool FUNC_CHILD_GRID(int _type, object _param)
	{
		// アイテム情報表示
		if (_type == (int)E_COMMAND_TYPE.GRID_SELECT)
		{
			var strMes = string.Empty;
			WndParamYesNo wpYN = null;

			// マスターデータの変換情報を取得してくる
			var fixItem = MgrGVFix.FindDataItem(int.Parse(_param.ToString()));
			if (fixItem == null) { return false; }

			// 所持アイテム数を確認
			var playerItem = MgrGVPlayer.ITEM_LIST.GetItemFromID(ushort.Parse(_param.ToString()));
			if (playerItem == null) { return false; }

			// When fewer are held than NEED_NUM (for example 2 held against 5 needed), only a
			// notice is shown and nothing is sent. FUNC_CONFIRM_YES does nothing when the notice
			// closes.
			if (playerItem.NUM < fixItem.NEED_NUM)
			{
				//	アイテムが不足しています
				strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_03);
				wpYN = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
				GVWndYesNo.Create(wpYN, FUNC_CONFIRM_YES);
				return true;
			}

			// 問い合わせアイテム名を取得
			var needItemName = fixItem.NAME;

			// 変換アイテム名を取得
			var convItemName = DefsReward.GetRewardName(fixItem.CONVERT_TYPE, fixItem.CONVERT_ID, false);

			// 選択したアイテムを保持*サーバ送信時のコマンドに利用したいので
			m_nConvertItemID = fixItem.ID;

			// 変換を行いますか？
			strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_01, needItemName, convItemName);
			wpYN = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI);
			GVWndYesNo.Create(wpYN, FUNC_CONV_YES);

			return true;
		}
		return false;
	}

	/// <summary>
	/// 発券確認完了.
	/// </summary>
	/// <param name="_param">パラメータ.</param>
	protected void FUNC_CONV_YES(object _param)
	{
		var sendInfo = new S_SEND_ITEM_CONVERT_DATA();
		sendInfo.ITEM_ID = (byte)m_nConvertItemID;

		// The callback is registered before Send so the reply reaches CB_ITEM_CONV_S.
		MgrGVProtcol.RegCallBack(E_PROTO.ITEM_CONVERT, CB_ITEM_CONV_S, null);
		MgrGVProtcol.Send(E_PROTO.ITEM_CONVERT, sendInfo);
	}
	/// <summary>
	/// アイテム不足の旨の通知.
	/// </summary>
	/// <param name="_param">パラメータ.</param>
	protected void FUNC_CONFIRM_YES(object _param)
	{
	}
	/// <summary>
	/// 発券確認後のリビルド.
	/// </summary>
	/// <param name="_param">パラメータ.</param>
	protected void FUNC_CONFIRM_REBUILD(object _param)
	{
		// The invalidation flag is set only after the result message is dismissed, not inside the
		// reply handler.
		m_bInvalidate = true;
	}
	/// <summary>
	/// アイテム変換(受信).
	/// </summary>
	/// <param name="_proto">E PROTO.</param>
	/// <param name="_param">受信データ.</param>
	protected bool CB_ITEM_CONV_S(E_PROTO _proto, object _param)
	{
		var recieveInfo = _param as S_RECV_ITEM_CONVERT_DATA;
		// Status and items are replaced from the reply before GetItemList runs, so the new list
		// reflects consumed and gained items.
		MgrGVPlayer.STATUS.Init(recieveInfo.GET_PLAYER());
		MgrGVPlayer.ITEM_LIST.Init(recieveInfo.GET_ITEM());
		GVWndPlayerStatus.NotifyUpdate();

		// 表示は最新化
		m_arList = GetItemList();

		// 発券メッセージ
		var strMes = string.Empty;
		// Message precedence: a non-empty CONVERT_DATE comes first, then a CONVERT_NUM of 0 means
		// failure, and otherwise a success message scaled by CONVERT_NUM is shown.
		if (!string.IsNullOrEmpty(recieveInfo.CONVERT_DATE))
		{
			// チケットに有効期限が設定されています。
			strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_06, recieveInfo.CONVERT_DATE);
		}
		else if (recieveInfo.CONVERT_NUM == 0)
		{
			// 発券に失敗しました。
			strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_02);
		}
		else
		{
			//   マスターデータの変換情報を取得してくる
			var fixItem = MgrGVFix.FindDataItem(m_nConvertItemID);
			if (fixItem == null)
			{
				// 発券に失敗しました。
				strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_02);
			}
			else
			{
				//   変換アイテム名を取得
				var convItemName = DefsReward.GetRewardName(fixItem.CONVERT_TYPE, fixItem.CONVERT_ID, false);

				// 消費数と獲得数を表示
				strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_04, fixItem.NAME, fixItem.NEED_NUM * recieveInfo.CONVERT_NUM, convItemName, fixItem.CONVERT_NUM * recieveInfo.CONVERT_NUM);
			}
		}

		//	発券完了
		var wpYN = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI);
		GVWndYesNo.Create(wpYN, FUNC_CONFIRM_REBUILD);

		return true;
	}
}

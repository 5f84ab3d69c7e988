/*
 * Runs a box lottery screen with a single child window that shows either the lot table or a draw
 * result, both from m_arInfo. The lot table comes from fixed box data for the player's box type
 * and first event. The child reports back through commands: LOT_EXEC parses a count and sends a
 * BOX_LOT_EXEC request. The response updates points and player status, rebuilds m_arInfo from the
 * returned item IDs, and reopens the child in RESULT mode. RESULT_CONFIRM sets m_bInvalidate so
 * Update rebuilds the LOT view.
 */
using System.Collections.Generic;

public class GVWndBoxLot : WndBase 
{
	/// <summary>
	/// コマンド
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// Values start at 22; FUNC_WND_CHILD casts the incoming command type straight to this
		/// enum.
		/// </summary>
		LOT_EXEC = 22, 
		LOT_CANCEL,
		RESULT_CONFIRM,
	}

	/// <summary>
	/// ウィンドウモード
	/// </summary>
	public enum E_MODE
	{
		/// <summary>
		/// MakeList only handles LOT; the RESULT list is built by MakeListResult from the server
		/// response instead.
		/// </summary>
		LOT = 0,
		RESULT,
	}

	protected const int CHILD_X = 386;
	protected const int CHILD_Y = 114;

	/// <summary>
	/// UI-ID
	/// </summary>
	protected int ID_WND_CHILD = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 抽選情報インスタンスリスト
	/// </summary>
	protected List<GVSPItemBoxLot> m_arInfo;

	public GVWndBoxLot()
	{
	}

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		// Set by CheckAutoReset after a result is confirmed; it returns to the LOT view without
		// the slide-in animation used at creation.
		if(m_bInvalidate)
		{
			MakeList(GVWndBoxLot.E_MODE.LOT);
			OpenLot(GVWndBoxLot.E_MODE.LOT);
		}
		base.Update();
	}

	/// <summary>
	/// 作成時処理
	/// </summary>
	public override void OnCreate()
	{
		SetColTransparent(false);

		MakeList(GVWndBoxLot.E_MODE.LOT);
		// Only this first opening passes true, so only it slides in from the right.
		OpenLot(GVWndBoxLot.E_MODE.LOT, true);

		RegCommand(ID_WND_CHILD, new CmdTable(FUNC_WND_CHILD));

		// サーバ通信コールバック登録
		MgrGVProtcol.RegCallBack(E_PROTO.BOX_LOT_EXEC, new MgrGVProtcol.CallBackProtocol(CB_BOX_LOT_EXEC_S), null);
		
		// The footer is hidden while this window is open.
		GVWndFooter.Visible(false);

		base.OnCreate();
	}

	/// <summary>
	/// ウィンドウ幅計算
	/// </summary>
	public static int CalcWidth()
	{
		return 960;
	}

	/// <summary>
	/// ウィンドウ高計算
	/// </summary>
	public static int CalcHeight()
	{
		return 600;
	}

	/// <summary>
	/// パーツ作成切り替え
	/// </summary>
	protected void MakeList(GVWndBoxLot.E_MODE eMode)
	{
		//---------------------------------
		//------------パーツ作成-----------
		//---------------------------------
		switch(eMode)
		{
			case GVWndBoxLot.E_MODE.LOT:
			{
				MakeListLot();
			}
			break;

			default:
				UnityEngine.Debug.LogError("Add case : " + eMode);
			break;
		}
	}

	/// <summary>
	/// リスト作成
	/// </summary>
	protected void MakeListLot()
	{
		m_arInfo = new List<GVSPItemBoxLot>();
		int nBoxType				= MgrGVPlayer.BOX_LOT.BOX_TYPE;
		int nEventID				= MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_ID;
		
		List<S_FIX_EVENT_BOX_DETAIL_DATA> arFix = MgrGVFix.GetArrayEventBoxDetailData().GetBoxSetList(
			nBoxType,
			nEventID
		);

		// m_arInfo has already been replaced above, so with no set list the child receives an
		// empty list rather than stale entries.
		if(arFix == null)
		{
			return;
		}

		foreach(S_FIX_EVENT_BOX_DETAIL_DATA td in arFix)
		{
			// 抽選情報作成
			GVSPItemBoxLot kBoxLotInfo = new GVSPItemBoxLot(td.ID);
			// In LOT mode every entry starts with a hit count of 0.
			int hit_cnt = 0;
			kBoxLotInfo.SetData(
				td.ID,
				td.ITEM_ID,
				(byte)hit_cnt,
				td.PROBABILITY,
				GVSPItemBoxLot.E_MODE.LOT
			);
			
			m_arInfo.Add(kBoxLotInfo);
		}
	}

	/// <summary>
	/// リスト作成
	/// </summary>
	protected void MakeListResult(S_RECV_BOX_LOT_EXEC_DATA rData)
	{
		m_arInfo = new List<GVSPItemBoxLot>();

		// 例：[10] -> [1]:アイテム猫缶 [2]:アイテム刀鉼鋼
		Dictionary<int, GVSPItemBoxLot> _dicResult = new Dictionary<int, GVSPItemBoxLot>();
		// Duplicate IDs are merged: results [5, 7, 5] give two entries, 5 with HIT_CNT 2 and 7
		// with HIT_CNT 1. An empty array gives an empty list.
		for(int i = 0; i < rData.BOX_LOT_RESULT_BoxItemID.Length; i++)
		{
			// サーバより返されたアイテム番号を取得
			int _no = rData.BOX_LOT_RESULT_BoxItemID[i];

			// 抽選結果：存在チェック
			GVSPItemBoxLot _kBoxLotInfo = null;
			if(_dicResult.TryGetValue(_no, out _kBoxLotInfo))
			{
				_kBoxLotInfo.HIT_CNT ++;
				continue;
			}

			// 抽選情報作成
			byte _prob = 0;
			_kBoxLotInfo = new GVSPItemBoxLot(_no);
			// The returned number is used as both ID and item ID; the byte 0 fills the hit-count
			// slot, which is then set to 1, and 1000 fills the probability slot.
			_kBoxLotInfo.SetData(
				_no,
				_no,
				_prob,
				1000,
				GVSPItemBoxLot.E_MODE.RESULT
			);
			
			// ヒットしたアイテムを加算
			_kBoxLotInfo.HIT_CNT = 1;
			_dicResult.Add(_no, _kBoxLotInfo);
		}

		// Entry order follows Dictionary enumeration, which .NET leaves unspecified.
		foreach(KeyValuePair<int, GVSPItemBoxLot> td in _dicResult)
		{
			m_arInfo.Add(td.Value);
		}
	}

	/// <summary>
	/// 抽選画面作成
	/// </summary>
	protected void OpenLot(GVWndBoxLot.E_MODE eMode, bool bAnime = false)
	{
		// Removing the current child first makes each call swap the view instead of layering
		// windows.
		MgrWnd.FindDestroy( ID_WND_CHILD );
		
		int nWidth = GVChildBoxLot.CalcWidth();
		int nHeight = GVChildBoxLot.CalcHeight();
		
		InfoWnd kInfo = new InfoWnd(
			ID_WND_CHILD, 
			CHILD_X, CHILD_Y,
			nWidth, nHeight,
			this
		);
		
		// パラメータ設定
		kInfo.PARAM = new GVWPBoxLot(eMode, m_arInfo);
		if(bAnime)
		{
			kInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA;
		}
		
		MgrWnd.CreateWindow<GVChildBoxLot>(kInfo);
	}

	/// <summary>
	/// コマンド受信:子ウィンドウから
	/// </summary>
	protected bool FUNC_WND_CHILD(int _type, object _param)
	{
		switch((GVWndBoxLot.E_COM)_type)
		{
			// Cancel is accepted but does nothing here.
			case GVWndBoxLot.E_COM.LOT_CANCEL:
				{
				}
				break;

			case GVWndBoxLot.E_COM.LOT_EXEC:
				{
					// ushort.Parse needs the parameter's text to be a number from 0 to 65535, e.g.
					// "10" gives 10; other text throws.
					ushort _cnt = ushort.Parse(_param.ToString());
					SendExec(_cnt);
				}
				break;

			case GVWndBoxLot.E_COM.RESULT_CONFIRM:
				{
					CheckAutoReset();
				}
				break;
		}

		// Returns true for every command type, including unhandled ones.
		return true;
	}

	/// <summary>
	/// 要求送信
	/// </summary>
	protected void SendExec(ushort nCnt)
	{
		// 送信データ作成
		S_SEND_BOX_LOT_EXEC_DATA kSend = new S_SEND_BOX_LOT_EXEC_DATA();
		// The box type is narrowed to byte and the event ID to ushort to fit the request fields.
		kSend.BOX_LOT_TYPE		= (byte)MgrGVPlayer.BOX_LOT.BOX_TYPE;
		kSend.EVENT_ID			= (ushort)MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_ID;
		kSend.BOX_NO			= MgrGVPlayer.BOX_LOT.BOX_NO;
		kSend.COUNT				= nCnt;
		
		// 送信：抽選要求
		MgrGVProtcol.Send(E_PROTO.BOX_LOT_EXEC, kSend);
	}

	/// <summary>
	/// 自動リセット？
	/// </summary>
	protected void CheckAutoReset()
	{
		m_bInvalidate = true;
	}

	/// <summary>
	/// サーバ応答：抽選結果
	/// </summary>
	protected bool CB_BOX_LOT_EXEC_S(E_PROTO _proto, object _param)
	{
		// 受信データ取得
		S_RECV_BOX_LOT_EXEC_DATA t_stRecv = _param as S_RECV_BOX_LOT_EXEC_DATA;

		// イベントポイント設定
		MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_LOT_POINT		//< 現在のイベント抽選ポイント
		= t_stRecv.BOX_LOT_POINT;
		// Two separate totals come back: the event's lot point and the box-wide total point.
		MgrGVPlayer.BOX_LOT.BOX_TOTAL_ASTRAL_POINT						//< 所有アストラルポイント
		= t_stRecv.BOX_TOTAL_LOT_POINT;

		// プレイヤー情報設定
		MgrGVPlayer.STATUS.SetPresentNum(t_stRecv.PRESENT_NUM);
		MgrGVPlayer.STATUS.SetMaterialShip(t_stRecv.MATERIAL);
		MgrGVPlayer.STATUS.SetSilver(t_stRecv.SILVER);
		MgrGVPlayer.STATUS.SetLottery(t_stRecv.LOT_POINT);

		// プレイヤー情報通知
		GVWndPlayerStatus.NotifyUpdate();

		// リスト作成：抽選結果
		MakeListResult(t_stRecv);

		// 抽選画面作成
		OpenLot(GVWndBoxLot.E_MODE.RESULT);

		return true;
	}
}

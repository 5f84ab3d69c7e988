/*
 * Lets the player choose a ship and the officers for repeated conquest. Cards are dragged between
 * a five-slot conquest row and a filtered, sorted commission grid, and the result is saved to the
 * server. OnCreate copies player data into two local card lists, builds the ship panel, both grids
 * and the buttons, and registers the command and protocol handlers. Drags, filter and sort changes
 * and RefreshShip only edit local fields and set m_bInvalidate; Rebuild redraws every part from
 * those fields. Saving asks a yes/no question, sends the conquest list, and on the reply reloads
 * player data and posts UPDATE.
 */
using System.Collections.Generic;
using UnityEngine;


public class GVWndHomebaseConquestOrganize : WndBase
{

    /// <summary>
    /// Commands this window posts to its own ID. Numbering starts at 22, so UPDATE, CLOSE and
    /// OPEN_SHIP_EDIT are 23, 24 and 25.
    /// </summary>
    public enum E_COM
	{
		INVALID = 22,	//!< 無効
		UPDATE,			//!< 更新
		CLOSE,			//!< 閉じる
        OPEN_SHIP_EDIT  //!< 艦船編集を開く
	}

	

	/// <summary>
	/// MakeConquestList pads the conquest row to CONQUEST_COL_NUM items. MakeCommissionList also
	/// uses it when sizing its empty padding.
	/// </summary>
	private const int CONQUEST_COL_NUM = 5;   //武官プレビュー
	private const int CONQUEST_ROW_NUM = 1;

    /// <summary>
    /// The commission grid is always two columns wide. The row count passed next to
    /// ORGANIZE_ROW_NUM is computed from the item count in MakeCommissionList.
    /// </summary>
    private const int ORGANIZE_COL_NUM = 2;   //武官スロット
    private const int ORGANIZE_ROW_NUM = 2;

	/// <summary>
	/// Anchor of the duplicate-officer error label; CreateErrorInfo places it with a RIGHT pivot.
	/// </summary>
	private const int X_ERR_MSG  = 887;
	private const int Y_ERR_MSG  = 213;

	/// <summary>
	/// Positions passed to InfoWnd for the conquest grid, the commission grid and the ship panel.
	/// </summary>
	private const int X_CONQUEST_LIST   = 34;
	private const int Y_CONQUEST_LIST   = 22;
	private const int X_COMISSION_LIST  = 34;
	private const int Y_COMISSION_LIST  = 194;
	private const int X_SHIP_INFO  		= 488;
	private const int Y_SHIP_INFO   	= 22;
	private const int X_SHIP_EDIT		= 630;
	private const int Y_SHIP_EDIT 		= 50;

	//===========================

	//
	private List<S_INFO_CARD> m_arCommissionCardList;
	/// <summary>
	/// Local working copies of both sides. The conquest list is shown and sent in list order. A
	/// move that empties a slot appends a new, empty S_INFO_CARD at the end instead of keeping the
	/// slot's position.
	/// </summary>
	private List<S_INFO_CARD> m_arConquestCardList;
	// データの初期値は仮
	private S_LIST_CARD.E_FILTER m_eOfficerFilter;
	/// <summary>
	/// Both keep their enum default values until the commission child sends FILTER or SORT to
	/// FUNC_WND_ORGANIZE.
	/// </summary>
	private S_LIST_CARD.E_SORTING m_eOfficerSort;

	/// <summary>
	/// Net number of cards moved from conquest to commission: +1 per move out, -1 per move in.
	/// IsEnableMoveCommission adds it to the card count when checking the limit.
	/// </summary>
	private int m_nMoveConquestCount;

	/// <summary>
	/// Ship shown in the ship panel and sent on save. It starts as the saved ship and is replaced
	/// by RefreshShip.
	/// </summary>
	private S_INFO_UID m_rConquestShipUID;

    //-----------------------------------
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance takes fresh IDs from MgrWnd. These IDs route commands in OnCreate and are used
	/// to find or destroy the children later.
	/// </summary>
	private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();
    private int ID_BTN_SHIP_EDIT = MgrWnd.GetNewWindowID();

	private int ID_WND_ORGANIZE_OFFICER  	= MgrWnd.GetNewWindowID();
	private int ID_WND_CONQUEST   		 	= MgrWnd.GetNewWindowID();
	private int ID_WND_SHIP_INFO			= MgrWnd.GetNewWindowID();

	private int ID_LBL_ERR					= MgrWnd.GetNewWindowID();
	//------------------------------------

	public GVWndHomebaseConquestOrganize()
	{

	}

	void Start()
	{
		base.Start();
	}

	void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		// InitData must run first, because MakeParts builds both grids from the lists it fills.
		InitData();
		MakeParts();
		RegCommand(ID_WND_CONQUEST, FUNC_WND_CONQUEST);
		RegCommand(ID_WND_ORGANIZE_OFFICER, FUNC_WND_ORGANIZE);
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		RegCommand(ID_BTN_UPDATE, FUNC_BTN_UPDATE);
        RegCommand(ID_BTN_SHIP_EDIT, FUNC_BTN_SHIP_EDIT);

		// The reply to the request sent in CB_CONFIRM_UPDATE arrives in CB_CONQUEST_SETTING_S.
		MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_CONQUEST_SETTING, CB_CONQUEST_SETTING_S, null);

		//ガイドメッセージ
		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_02));

		base.OnCreate();
	}

	/// <summary>
	/// Fixed size; UpdateBtnState also uses it to place the update button.
	/// </summary>
	public static int CalcWidth()
	{
		return 931;
	}

	public static int CalcHeight()
	{
		return 440;
	}

	//BRIEF	再構築
	public override void Rebuild()
	{
		// Same order as MakeParts. The ship panel and its edit button are destroyed and recreated.
		// The grids and the update button are found again and refreshed.
		MakeShipInfo();
		MakeConquestList();
		MakeCommissionList();
        UpdateBtnState();

		base.Rebuild();
	}

	public void RefreshShip( S_INFO_UID rUID )
	{
		// Only the field is set here. MakeShipInfo reads it on the next rebuild, and
		// IsEnableUpdateBtn compares it with the saved ship.
		m_rConquestShipUID = rUID;
		m_bInvalidate = true;
	}


	//BRIEF	拠点武官反復経営のボタンモードを取得
	protected int GetConquestFlag()
	{
		// Fixed mode value handed to every conquest item and to the conquest grid; the commission
		// side has its own value.
		int nFlag = 0x00200004;
		return nFlag;

	}

	//BRIEF	経営武官反復経営のボタンモードを取得
	protected int GetCommissionFlag()
	{
		int nFlag = 0x00200008;
		return nFlag;
	}

	//BRIEF	データの初期化
	protected void InitData()
	{
		m_rConquestShipUID = MgrGVPlayer.HOMEBASE.CONQUEST.SHIP_UID;
		m_arConquestCardList = new List<S_INFO_CARD>();
		// Saved slots whose UID has no card are skipped. The list is therefore compacted and may
		// hold fewer than MAX_CONQUEST entries.
		for( int nIndex = 0; nIndex < GVChildHomebaseConquestOfficer.MAX_CONQUEST; ++nIndex )
		{
			S_INFO_UID rOfficerUID = MgrGVPlayer.HOMEBASE.CONQUEST.OFFICER_UID[nIndex];
			S_INFO_CARD rInfoCard = MgrGVPlayer.CARD_LIST.FindHomebase( rOfficerUID );
			if( rInfoCard == null )
			{
				continue;
			}
			m_arConquestCardList.Add( rInfoCard );
		}
        m_arCommissionCardList = new List<S_INFO_CARD>();
        foreach (S_INFO_CARD rInfoCard in MgrGVPlayer.CARD_LIST.COMMISION_ARRAY)
        {
            //提督を除外
            if (MgrGVPlayer.FLEET.IsCaptain(rInfoCard.UID))
            {
                continue;
            }
            //参謀、書記、拠点武官を除外
            S_FIX_CARD rDataCard = MgrGVFix.FindDataCard(rInfoCard.ID);
            // A card without fix data is dropped, since its OFFICER_ID is needed for the homebase
            // officer check. The check below passes E_HOMEBASE_OFFICER_TYPE.INVALID as the type.
            if (rDataCard == null)
            {
                continue;
            }
            if (MgrGVPlayer.HOMEBASE.IsHomebaseOfficer((ushort)rDataCard.OFFICER_ID, E_HOMEBASE_OFFICER_TYPE.INVALID))
            {
                continue;
            }
            //編成プリセット中を除外
            if (rInfoCard.PRESET_FLAG > 0)
            {
                continue;
            }

            m_arCommissionCardList.Add(rInfoCard);
        }
	}

	//BRIEF	部品の生成
	protected void MakeParts()
	{
		MakeShipInfo();
		MakeConquestList();
		MakeCommissionList();

		// 閉じるボタン
		int nX 				= 21;
		int nWidth 			= 57;
		int nHeight 		= 60;
		// Integer division truncates toward zero: -57/4 gives -14 and -60/4 gives -15.
		int nWithoutFrameX 	= -nWidth/4;
		int nWithoutFrameY 	= -nHeight/4;

		IWBtnBtnR btn = new IWBtnBtnR(ID_BTN_CLOSE, nX, nWithoutFrameX, nWithoutFrameY, nWidth, nHeight, this);
		MgrWnd.CreateBtn(btn);

		// 更新ボタン
		UpdateBtnState();
	}

	//拠点武官反復経営の生成
	protected void MakeConquestList()
	{
		List<GVSPItemOfficer> itemList = new List<GVSPItemOfficer>();

		int nFlag = GetConquestFlag();

		foreach ( S_INFO_CARD card in m_arConquestCardList )
		{
			GVSPItemOfficer item = new GVSPItemOfficer(nFlag);

			// Null or zero-UID cards, including placeholders appended by moves, are shown as empty
			// slots.
			if ( card == null || card.UID.IsZero() )
			{
				item.SetConquestData( new S_INFO_UID(), 0, 0 );
			}
			else
			{
				item.SetConquestData( card.UID, card.LV, card.ID );
			}

			itemList.Add(item);
		}

		int nNumNeed = CONQUEST_COL_NUM ;	// 拠点武官の反復経営
		// With 3 cards, 2 empty items are added. With 5 or more cards, nNumFill is zero or
		// negative and the loop adds nothing.
		int nNumFill = nNumNeed - itemList.Count;
		for ( int i = 0; i < nNumFill; ++i )
		{
			GVSPItemOfficer item = new GVSPItemOfficer(nFlag);
			item.SetConquestData( new S_INFO_UID(), 0, 0 );
			itemList.Add(item);
		}
        
        GVSPGridOfficer grid = new GVSPGridOfficer(CONQUEST_COL_NUM ,CONQUEST_COL_NUM,CONQUEST_ROW_NUM,CONQUEST_ROW_NUM, nFlag, itemList);
		GVChildHomebaseConquestOfficer child_list = MgrWnd.Find<GVChildHomebaseConquestOfficer>(ID_WND_CONQUEST);

		// The child is created on the first build only. Later rebuilds hand the new grid to the
		// existing child through Refresh.
		if ( child_list == null )
		{
			int nWidth = GVChildHomebaseConquestOfficer.CalcWidth();
			int nHeight = GVChildHomebaseConquestOfficer.CalcHeight();
			
			MgrWnd.CreateWindow<GVChildHomebaseConquestOfficer>(new InfoWnd(ID_WND_CONQUEST, X_CONQUEST_LIST, Y_CONQUEST_LIST, nWidth, nHeight, this){PARAM = grid,});
		}
		else
		{
			child_list.Refresh(grid);
		}
	}
 
	//BRIEF 経営武官反復経営の　で生成
	protected void MakeCommissionList()
	{
		int nFlag = GetCommissionFlag();

        // Filter and sort are applied on every rebuild, using the current field values.
        List<S_INFO_CARD> sorted_card_list = S_LIST_CARD.GetSortedList(m_arCommissionCardList, m_eOfficerFilter, m_eOfficerSort, false);
        List<GVSPItemOfficer> itemList = new List<GVSPItemOfficer>();
		
		foreach ( S_INFO_CARD card in sorted_card_list )
		{
			GVSPItemOfficer item = new GVSPItemOfficer(nFlag);
			item.SetCommissionData(card.UID, card.LV, card.ID, 0);
			itemList.Add(item);
		}

		int nNumNeed = CONQUEST_COL_NUM;	 // 経営武官の反復経営

		int nConquestCnt = GetValidConquestOfficerCnt();
		int nNumFill = nNumNeed - nConquestCnt;
		// Empty padding is the larger of the filled conquest count and the free conquest slots.
		// For example, 2 filled slots give max(2, 3) = 3 empties, 4 give max(4, 1) = 4, and 0 give
		// 5.
		int nNumCycle = nConquestCnt > nNumFill ? nConquestCnt : nNumFill;

		for ( int i = 0; i < nNumCycle; ++i )
		{
			GVSPItemOfficer item = new GVSPItemOfficer(nFlag);
			item.SetCommissionData( new S_INFO_UID(), 0, 0, 0 );
			itemList.Add(item);
		}
        // Rows are half the item count, rounded up, with a minimum of 2. For example, 7 items give
        // 4 rows and 1 item gives 2 rows.
        int nRowNum = Mathf.Max(2, (itemList.Count + 1) / 2);
        GVSPGridOfficer grid = new GVSPGridOfficer( ORGANIZE_COL_NUM ,ORGANIZE_COL_NUM,ORGANIZE_ROW_NUM,nRowNum, nFlag, itemList);
		GVChildHomebaseConquestOrganizeOfficer child_list = MgrWnd.Find<GVChildHomebaseConquestOrganizeOfficer>(ID_WND_ORGANIZE_OFFICER);

		if ( child_list == null )
		{
			int nWidth = GVChildHomebaseConquestOrganizeOfficer.CalcWidth();
			int nHeight = GVChildHomebaseConquestOrganizeOfficer.CalcHeight();

			MgrWnd.CreateWindow<GVChildHomebaseConquestOrganizeOfficer>(new InfoWnd(ID_WND_ORGANIZE_OFFICER, X_COMISSION_LIST, Y_COMISSION_LIST, nWidth, nHeight, this){PARAM = grid,});
		}
		else
		{
			child_list.Refresh(grid);
		}
	}

	//BRIEF	艦船情報の作成
	protected void MakeShipInfo()
	{
		// Both are destroyed first, so each rebuild recreates the panel with the current
		// m_rConquestShipUID.
		MgrWnd.FindDestroy( ID_WND_SHIP_INFO );
		MgrWnd.FindDestroy( ID_BTN_SHIP_EDIT );

		int nWidth  = GVChildShipDetail.CalcConquestOrganizeWidth();
		int nHeight = GVChildShipDetail.CalcConquestOrganizeHeight();

		// 艦船データ
		GVCPShipInfo cp = new GVCPShipInfo(GVCPShipInfo.E_MODE.CONQUEST, m_rConquestShipUID);
		InfoWnd info = new InfoWnd(ID_WND_SHIP_INFO, X_SHIP_INFO, 22, nWidth, nHeight, this);
		info.PARAM = cp;
		GVChildShipDetail giParent = MgrWnd.CreateWindow<GVChildShipDetail>(info);


        //編成ボタン
        GVWPComBtn comBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_006));

        //艦船情報の下に配置
        int nBtnX = nWidth / 2 - MgrGVAtlas.WidthBtn((int)E_SYS_BTN.GENERIC_SQU) / 2; 
        // The button is centered: x is half the panel width minus half the button width. y puts
        // the button's bottom 5 pixels above the panel's bottom. The panel window is passed as the
        // button's parent.
        int nBtnY = nHeight - MgrGVAtlas.HeightBtn((int)E_SYS_BTN.GENERIC_SQU)- 5;
        InfoWnd infoBtn = new InfoWnd(ID_BTN_SHIP_EDIT, nBtnX, nBtnY, 0, 0, giParent);
        infoBtn.PARAM = comBtn;
        GVWndComBtn btn = GVWndComBtn.CreateFunc(infoBtn);

	}

	//BRIEF	更新
	protected bool FUNC_BTN_UPDATE( int _type, object _param )
	{
		// A press only opens the confirmation; the save itself happens in CB_CONFIRM_UPDATE.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
            string cover_mes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CHANGE_FORMATION_YN);
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE .YN_MES, cover_mes,DefsCol.UI, null), CB_CONFIRM_UPDATE);
		}
		return false;
	}
	
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // This window only posts E_COM.CLOSE to its own ID and does not close itself here.
            PostCommand(ID, (int)E_COM.CLOSE, _param);
        }
        return false;
	}

    protected bool FUNC_BTN_SHIP_EDIT(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            PostCommand(ID, (int)E_COM.OPEN_SHIP_EDIT, _param);
        }
        return false;
    }

    //-------------------------------
    protected bool FUNC_WND_CONQUEST( int _type, object _param )
	{
		// _param is unboxed as ulong, so the grid must pass a boxed ulong UID on DRAG_RELEASE.
		if( _type == (int)E_COMMAND_TYPE.DRAG_RELEASE )
		{
			MoveToCommissionList((ulong)_param);
		}
		return false;
	}

	protected bool FUNC_WND_ORGANIZE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.DRAG_RELEASE )
		{
			MoveToConquestList((ulong)_param);
			return true;
		}
								  
		// Every non-drag command reaches int.Parse, so its _param must print as an integer or a
		// FormatException is thrown.
		int _value = int.Parse( _param.ToString() );

		// Non-drag types are read as the commission child's E_COM. Only FILTER and SORT are
		// handled; anything else returns false.
		GVChildHomebaseConquestOrganizeOfficer.E_COM com = (GVChildHomebaseConquestOrganizeOfficer.E_COM)(_type);
		switch( com )
		{
			case GVChildHomebaseConquestOrganizeOfficer.E_COM.FILTER:
				m_eOfficerFilter = (S_LIST_CARD.E_FILTER)_value;
				m_bInvalidate = true;
				return true;
				
			case GVChildHomebaseConquestOrganizeOfficer.E_COM.SORT:
				m_eOfficerSort = (S_LIST_CARD.E_SORTING)_value;
				m_bInvalidate = true;
				return true;
		}
		return false;
	}

	//BRIEF 経営武官へ移動
	protected void MoveToCommissionList( ulong _nConquest )
	{
		// A zero UID comes from an empty slot, so there is nothing to move.
		if ( _nConquest == 0 )
		{
			return;
		}
		
		if ( !IsEnableMoveCommission(_nConquest) )
		{
			return;
		}

		bool bMove = false;

		// 移動先の探索
		S_INFO_CARD trgcard = null;
		
		foreach(S_INFO_CARD card in m_arConquestCardList)
		{
			if ( card.UID == _nConquest )
			{
				trgcard = card;
				break;
			}
		}
		
		if ( trgcard != null )
		{
			// 行列の空きを検索
			foreach(S_INFO_CARD card in m_arCommissionCardList )
			{
				// An empty commission card is reused in place: it receives a clone of the dragged
				// card, and an empty card is appended to the conquest list. For example, conquest
				// [A,B,C] with A dragged becomes [B,C,empty].
				if ( card.UID == 0 )
				{
					// 移動元の削除
					m_arConquestCardList.Remove(trgcard);

                    //元居たところの要素には空きデータ登録
                    S_INFO_CARD infoCardEmpty = new S_INFO_CARD();
                    m_arConquestCardList.Add(infoCardEmpty);
					// 移動先への移動処理
					card.Clone( trgcard );
					
					// 移動完了
					bMove = true;
					break;
				}
			}
			
			// With no empty commission card, the card object itself moves to the end of the
			// commission list.
			if ( !bMove )
			{
				m_arConquestCardList.Remove(trgcard);
				m_arCommissionCardList.Add( trgcard );
				bMove = true;
			}
		}
		
		// 再表示
		if ( bMove )
		{
			m_bInvalidate = true;
			m_nMoveConquestCount++;
		}
	}

	// BRIEF 拠点武官へ移動
	protected void MoveToConquestList( ulong _nCommision )
	{
		if ( _nCommision == 0 )
		{
			return;
		}
		
		// IsEnableMoveConquest allows the move only when the conquest list has an empty card or is
		// shorter than MAX_CONQUEST.
		if ( !IsEnableMoveConquest(_nCommision) )
		{
			return;
		}

		bool bMove = false;

		// 移動先の探索
		S_INFO_CARD trgcard = null;
		
		foreach(S_INFO_CARD card in m_arCommissionCardList)
		{
			if ( card.UID == _nCommision )
			{
				trgcard = card;
				break;
			}
		}
		
		if ( trgcard != null )
		{
			foreach(S_INFO_CARD card in m_arConquestCardList )
			{
				// The first empty conquest card may be a placeholder left by an earlier move. It
				// receives a clone, and the commission list gets an empty placeholder.
				if ( card.UID == 0)
				{
					// 移動元の削除
                    m_arCommissionCardList.Remove(trgcard);

					//空きデータ登録
                    S_INFO_CARD infoCardEmpty = new S_INFO_CARD();
                    m_arCommissionCardList.Add(infoCardEmpty);
					// 移動先への移動処理
					card.Clone( trgcard );
					
					// 移動完了
					bMove = true;
					break;
				}
			}
			
			if ( !bMove )
			{
				m_arCommissionCardList.Remove(trgcard);
				m_arConquestCardList.Add( trgcard );
				bMove = true;
			}
		}
		
		// 再表示
		if ( bMove )
		{
			m_bInvalidate = true;
			// Moving a commission card in first takes the counter from 0 to -1, so the counter can
			// be negative.
			m_nMoveConquestCount--;
		}
	}


	//BRIEF 経営武官に移動可能か
	protected bool IsEnableMoveConquest( ulong _nID )
	{
		// 移動できるかのチェック
		foreach( S_INFO_CARD card in m_arConquestCardList )
		{
			if ( card.UID == 0 )
			{
				return true;
			}
		}
		// The conquest list has no empty card, so it can only grow while it is shorter than
		// MAX_CONQUEST.
		if ( m_arConquestCardList.Count < GVChildHomebaseConquestOfficer.MAX_CONQUEST	 )
		{
			return true;
		}

		return false;
	}
	
	//BRIEF	反復経営武官に移動可能か
	protected bool IsEnableMoveCommission( ulong _nID )
	{
		// 移動できるかのチェック
		if ( MgrGVPlayer.CARD_LIST.GetNum() + m_nMoveConquestCount < MgrGVPlayer.STATUS.CARD_MAX )
		{
			return true;
		}

		return false;
	}
    //BRIEF 配属武官数を取得
    protected int GetValidConquestOfficerCnt()
    {
        int nCnt = 0;

        for (int i = 0; i < m_arConquestCardList.Count; ++i)
        {
            // Placeholders and zero-UID cards are not counted, so the result can be lower than the
            // list's Count.
            if (m_arConquestCardList[i].UID.IsZero()) continue;
            nCnt++;

        }

        return nCnt;
    }


    //BRIEF	編成確認
    protected bool CheckOrganize()
    {
        // Any earlier error label is removed first, so the message stays only while a duplicate is
        // present.
        MgrWnd.FindDestroy(ID_LBL_ERR);

        Dictionary<int,S_INFO_UID> TableOfficerID = new Dictionary<int, S_INFO_UID>();

        foreach (S_INFO_CARD info_card in m_arConquestCardList )
        {
            // Empty slots and cards without fix or officer data are skipped. The first card whose
            // officer ID is already in the table fails the check.
            if (info_card.ID == 0) continue;

            //武官データ
            S_FIX_CARD fix_card = MgrGVFix.FindDataCard(info_card.ID);
            if (fix_card == null) continue;
            S_FIX_OFFICER fix_officer = MgrGVFix.FindDataOfficer(fix_card.OFFICER_ID);
            if (fix_officer == null) continue;
            //二つ以上の同一武官-->error

            if (TableOfficerID.ContainsKey(fix_officer.ID))
            {
                //エラーメッセージ
                CreateErrorInfo(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_DUPLICATION_OFFICER);
                return false;
            }
            TableOfficerID.Add(fix_officer.ID,info_card.UID);
        }

        return true;
    }

    //BRIEF	更新ボタンの状態更新
    protected void UpdateBtnState()
    {
        // The update button is created on the first call and reused afterwards.
        GVWndComBtn rBtn = MgrWnd.Find<GVWndComBtn>(ID_BTN_UPDATE);
        if (rBtn == null)
        {
            int nX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
            int nY = GVWndComBtn.ComY(CalcHeight());

            GVWPComBtn comBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_COMMAND_SAVE));
            InfoWnd infoBtn = new InfoWnd(ID_BTN_UPDATE, nX, nY, 0, 0,this);
            infoBtn.PARAM = comBtn;
            rBtn = GVWndComBtn.CreateFunc(infoBtn);
        }

        // IsEnableUpdateBtn runs CheckOrganize, so this call also shows or clears the error label.
        rBtn.SetEnable(IsEnableUpdateBtn(), true);
    }

    //BRIEF	更新ボタン有効か
    protected bool IsEnableUpdateBtn()
    {
        if (!CheckOrganize())
        {
            return false;
        }

        // 旗艦に変更があった時
        if (m_rConquestShipUID != MgrGVPlayer.HOMEBASE.CONQUEST.SHIP_UID)
        {
            return true;
        }

        // 拠点行列に変更があった時
        int nIndex = 0;
        // Every nonzero saved UID must be found in the local list. A missing one means a change.
        for (int i = 0; i < GVChildHomebaseConquestOfficer.MAX_CONQUEST; ++i)
        {
            S_INFO_UID rUID = MgrGVPlayer.HOMEBASE.CONQUEST.OFFICER_UID[i];
            if (rUID.IsZero())
            {
                continue;
            }
            
            S_INFO_CARD card = m_arConquestCardList.Find((S_INFO_CARD k) => { return k.UID == rUID; });
            if (card == null)
            {
                return true;
            }

            nIndex++;
        }

        // The count decides the rest; order is not compared. For example, saved [A,B] against
        // local [A,B,C] gives 2 - 3 = -1, which enables the button. Local [B,A] gives 0 and
        // disables it.
        int nChageNum = nIndex - m_arConquestCardList.Count;
        if (nChageNum != 0)
        {
            return true;
        }

        return false;
    }

    //BRIEF	エラーメッセージ表示情報を作る
	protected void CreateErrorInfo(E_SYS_MES eMes)
	{
		// The label is created with ID_LBL_ERR, so CheckOrganize can remove it by that ID.
		InfoWndLbl lbl = new InfoWndLbl(ID_LBL_ERR , MgrGVFix.GetMes(eMes) , DefsCol.UI_RED,
										X_ERR_MSG , Y_ERR_MSG, MgrSystem.FS_W16,this, MgrWnd.E_INNER_PIVOT.RIGHT );
		WndLbl.CreateFunc(lbl);
	}



	//===========================
	// コールバック
	//===========================
	//BRIEF	編成確認コールバック
	protected void CB_CONFIRM_UPDATE( object _param )
	{
		// Windows stay locked until CB_CONQUEST_SETTING_S calls LockDel when the reply arrives.
		MgrWnd.LockAdd();
		// 編成情報を侵攻
		S_SEND_HOMEBASE_CONQUEST_SETTING_DATA sendData = new S_SEND_HOMEBASE_CONQUEST_SETTING_DATA();
		sendData.OFFICER_UID = new ulong[GVChildHomebaseConquestOfficer.MAX_CONQUEST];

		int i = 0;
		// Cards are sent in list order, placeholders as their UID value. The remaining entries up
		// to MAX_CONQUEST are zero.
		for ( i = 0; i < m_arConquestCardList.Count; ++i )
		{
			sendData.OFFICER_UID[i] = m_arConquestCardList[i].UID.ID;
		}
		for ( ; i < GVChildHomebaseConquestOfficer.MAX_CONQUEST; ++i  )
		{
			sendData.OFFICER_UID[i] = 0;
		}
		sendData.CATEGORY = (byte)0;
		sendData.SHIP_UID = m_rConquestShipUID.ID ;
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_CONQUEST_SETTING, sendData);
	}

	protected bool CB_CONQUEST_SETTING_S( E_PROTO _proto, object _param  )
	{
		S_RECV_HOMEBASE_CONQUEST_SETTING_DATA recvData = _param as S_RECV_HOMEBASE_CONQUEST_SETTING_DATA;

		// Homebase, card, ship and fleet data are all replaced from the reply before UPDATE is
		// posted, so handlers of UPDATE see the saved state.
		MgrGVPlayer.HOMEBASE.InitHomebaseConquest( recvData.GET_HOMEBASE_CONQUEST() );
		MgrGVPlayer.CARD_LIST.Init( recvData.GET_CARD() );
		MgrGVPlayer.SHIP_LIST.Init( recvData.GET_SHIP() );
		MgrGVPlayer.FLEET.Init( recvData.GET_FLEET() );

		PostCommand( ID, (int)E_COM.UPDATE, _param );
		GVWndPlayerStatus.NotifyUpdate();

		MgrWnd.LockDel();
		return true;
	}
}

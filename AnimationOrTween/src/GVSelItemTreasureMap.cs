/// <summary>
/// A list row for one treasure map. MakeContents stores the GVSPItemTreasureMap parameter and its
/// ID, calls ChangeBack, and draws the icon, an optional pulsing badge, the map name with its
/// grade, and a date-plus-reason line. It then registers handlers for the detail and unlock buttons
/// that MakeLayerChild creates. MakeLayerChild dereferences m_rSelTreasureMap, so MakeContents must
/// have run before it. The detail window's yes and command results both post command 24 with an
/// S_SEND_TREASURE_UNLOCK_DATA, differing only in DESTROY_FLAG. The unlock window's PROCESSED
/// result posts E_COM.DESTROY to this row's own ID, and DispTreasureBoxReward shows rewards in a
/// yes/no dialog whose answers both lead to the port scene.
/// </summary>
public class GVSelItemTreasureMap : SelItemBase
{
	/// <summary>列挙型（コマンド）</summary>
	public enum E_COM
	{
		INVALID = 0x16,
		/// <summary>
		/// Posted by FUNC_WND_TREASURE_UNLOCK to this row's own ID, with the map ID as its
		/// parameter, once the unlock window reports PROCESSED.
		/// </summary>
		DESTROY = 0x17,
	}

	//-------------------------------------------------------------------------------------------------------------------
	// MakeContents関係
	private const int ICON_SIZE = 78;
	private const int ICON_SIZE_S = 62;
	private const int ICON_POS_X = 10;
	private const int ICON_POS_Y = 10;

	private const int NAME_POS_X = 88;
	private const int NAME_POS_Y = 10;
	private const int EXPLAIN_POS_X = 88;
	private const int EXPLAIN_POS_Y = 38;

	// 現在の数値
	private const int CURRENT_NUM_Y = 85;

	private const int JEWEL_ICON_X = 287;
	private const int JEWEL_NUM_X = 322;
	private const int JEWEL_SIZE = 30;

	private const int BTN_DETAIL_POS_X = 313;
	private const int BTN_UNLOCK_POS_X = 207;
	private const int BTN_POS_Y = 32;
	private const int BTN_SIZE_X = 97;
	private const int BTN_SIZE_Y = 56;

	private const int NEW_POS_X = 52;
	private const int NEW_POS_Y = 30;
	//-------------------------------------------------------------------------------------------------------------------
	// 宝の地図関係
	private const int X_CROWN = 10;				// 王冠のX位置
    private const int X_TITLE = 18;				// 宝の地図のX位置
	/// <summary>
	/// The map name label also starts at X_DIFFICULITY/Y_DIFFICULITY. The difficulty icon and grade
	/// number are shifted right of it by the measured width of the name.
	/// </summary>
	private const int X_DIFFICULITY = 88;			// 宝の地図の難易度のX位置	
	private const int X_STAR = 166;				// 星のX位置

    /// <summary>
    /// X_INFO and Y_INFO place the date-plus-reason text area near the bottom of the 114-high row.
    /// </summary>
    private const int X_INFO = 10;				// 宝の地図の情報のX位置
    private const int Y_CROWN = 26;				// 王冠のY位置
	private const int Y_TITLE = 18;				// 宝の地図のY位置
	private const int Y_DIFFICULITY = 8;			// 宝の地図の難易度のY位置	
	private const int Y_STAR = 10;				// 星のY位置
	private const int Y_INFO = 98;				// 宝の地図の情報のY位置
	//-------------------------------------------------------------------------------------------------------------------

	//-------------------------------------------------------------------------------------------------------------------
	// 変数
	private int m_nSelectMap_ID;
	/// <summary>
	/// Assigned in MakeContents and read by MakeLayerChild to decide which buttons exist. It stays
	/// null until MakeContents runs.
	/// </summary>
	private GVSPItemTreasureMap m_rSelTreasureMap;

	/// <summary>
	/// Each instance draws its own IDs from MgrWnd.GetNewWindowID as it is constructed. Buttons and
	/// sub-windows are created under these IDs, and RegCommand routes their results back through
	/// them.
	/// </summary>
	private int ID_BTN_UNLOCK       = MgrWnd.GetNewWindowID();
	private int ID_BTN_DETAIL       = MgrWnd.GetNewWindowID();
	private int ID_BTN_CONFIRM      = MgrWnd.GetNewWindowID();
	private int ID_WND_TREASURE_MAP_DETAIL          = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Despite its name, this is the ID of the GVWndTreasureUnlock window opened by
	/// MakeTreasureUnlockWindow.
	/// </summary>
	private int ID_WND_SALVAGE_RESULT_DETAIL          = MgrWnd.GetNewWindowID();
	private int ID_WND_SKILL_EFF    = MgrWnd.GetNewWindowID();


    private S_UT_REWARD_INFO m_rParamReward;

	public GVSelItemTreasureMap()
	{
	}

	/// <summary>選択中の宝の地図ID</summary>
	public int SELECT_MAP_ID
	{
		get
		{
			// Returns 0 until MakeContents has copied the parameter's ID.
			return m_nSelectMap_ID;
		}
	}

    /// <summary>開始</summary>
    public void Start()
    {
        base.Start();
    }

    /// <summary>更新</summary>
    public void Update()
    {
        base.Update();
    }
    /// <summary>横幅計算</summary>
	public static int CalcWidth()
	{
		// Fixed row size of 418 by 114, the same for every map.
		return 418;
	}

	/// <summary>高さ計算</summary>
	public static int CalcHeight()
	{
		return 114;
	}

    /// <summary>コンテンツ生成</summary>
    protected override void MakeContents()
    {
		// The parameter is not null-checked here, so a row created without a GVSPItemTreasureMap
		// fails at the first member access.
		GVSPItemTreasureMap rItemTreasureMap = GetParam<GVSPItemTreasureMap>();

		// パラメータ初期化
		m_rSelTreasureMap   = rItemTreasureMap;

		// パラメータ初期化
		SetParam( rItemTreasureMap.ID );
		// The ID is kept both in the base parameter via SetParam and in m_nSelectMap_ID for
		// SELECT_MAP_ID.
		m_nSelectMap_ID = rItemTreasureMap.ID;

		// 背景
		ChangeBack();

        // Empty slots marked IS_SPACE get only the background; MakeItemContents returns early for
        // them.
        MakeItemContents( rItemTreasureMap );
    }

    /// <summary>子階層のレイヤー生成</summary>
    protected override void MakeLayerChild()
    {
        // ボタンのレイヤー取得
        WndBase rParent = MgrWnd.Find(ID_LAYER_BUTTON);

        // Empty slots get no buttons at all, so only occupied rows receive detail and unlock
        // buttons.
        if (m_rSelTreasureMap.IS_SPACE)
        {
            return;
        }
        //詳細ボタン
        MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_DETAIL, 1, BTN_DETAIL_POS_X, BTN_POS_Y, BTN_SIZE_X, BTN_SIZE_Y, rParent) { PARAM = 0, TITLE = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_DETAIL) });

        //解除ボタン
        UnityEngine.Debug.Log("rParam.STATUS" + m_rSelTreasureMap.STATUS);
        // The unlock button exists only when the map's status is UNLOCK_READY; any other status
        // shows the detail button alone.
        if (m_rSelTreasureMap.STATUS == (int)E_SEA_SEARCH_TREASURE_MAP_STATUS.UNLOCK_READY)
        {
            GVWndIconLblBtn rButton = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_UNLOCK, 1, BTN_UNLOCK_POS_X, BTN_POS_Y, BTN_SIZE_X, BTN_SIZE_Y, rParent) { PARAM = 0, TITLE = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK) });

            // In ORGANIZE mode the unlock button is still drawn but disabled, so the row layout
            // stays the same across modes.
            if (m_rSelTreasureMap.DISP_MODE == GVSPItemTreasureMap.E_MODE.ORGANIZE)
            {
                rButton.SetEnable(false, true);
            }
        }
    }
	
    /// <summary>宝の地図の内容生成</summary>
	protected void MakeItemContents(GVSPItemTreasureMap _rData)
    {
		// 情報なしの場合（最初から空いているスペース）は生成しない
		if( _rData.IS_SPACE )
        {
            return;
        }

        // 宝の地図表示
        MakeTreasureMapContents(_rData);
    }

    /// <summary>宝の地図表示</summary>
    protected void MakeTreasureMapContents(GVSPItemTreasureMap _rData)
    {
        //--------------------------
        // 各種データなどを取得
        //--------------------------

        if (_rData == null)
        {
            return;
        }

        // 宝箱かどうか
        int nIconbInfo = 121;
        // FAMOUS_SHIP maps swap to a different sprite; every other kind uses the default one.
        if (_rData.TREASURE_KIND == (int)E_SEA_SEARCH_TREASURE_KIND.FAMOUS_SHIP)
        {
            // 特別宝箱アイコンに切り替える
            nIconbInfo = 129;
        }

        // The icon is drawn at the smaller ICON_SIZE_S square, offset by ICON_POS_X/Y from the
        // row's corner.
        GVWndFStill rIcon = (GVWndFStill)GVWndFStill.CreateFunc(
            new IWItemSpr(nIconbInfo, this)
            {
                PARAM       = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0),
                X           = ICON_POS_X,
                Y           = ICON_POS_Y,
                WIDTH       = ICON_SIZE_S,
                HEIGHT      = ICON_SIZE_S,
            }
        );


        // A positive LATEST_FLAG adds a badge placed 10 above the icon in Z so it draws over it.
        // Its alpha loops between 0.2 and 1.0 with a sine-return tween.
        if (_rData.LATEST_FLAG > 0)
        {
            IWIconSpr rNewSpr = new IWIconSpr(
                65, NEW_POS_X, NEW_POS_Y,this
                );
            WndBase rNewS =  MgrWnd.CreateSpr(rNewSpr);
            rNewS.SetZ(   rIcon.GetZ() +10  );
            rNewS.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 1.0f, null, 0.0f);
        }


        // 宝の地図名表示
        if (_rData.TREASURE_KIND == (int)E_SEA_SEARCH_TREASURE_KIND.FAMOUS_SHIP)
        {
            //--------------
            // 特別宝箱
            //--------------

            // 特別宝箱表示
            string strMapName = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);

            // あったら
            string strShipName = MgrGVFix.GetArrayTreasureUnlockBonus().GetFamousShipName(_rData.ID);
            // If no ship name is found, the generic treasure-map message is kept as the title.
            if (strShipName != string.Empty)
            {
                // The ship name is formatted into the kind message in place of the generic title.
                strMapName = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_KIND, strShipName);
            }
            // 宝の地図名ラベル
            InfoWndLbl inName = new InfoWndLbl(strMapName, DefsCol.UI, X_DIFFICULITY, Y_DIFFICULITY, MgrSystem.FS_W18, this);
            MgrWnd.CreateLbl(inName);
        }
        else
        {
            //--------------
            // 通常の宝の地図の場合
            //--------------

            // 宝の地図の名前取得
            S_FIX_CHART rChart = MgrGVFix.FindDataChart(_rData.SEA_MAP_ID);
            // The title is chosen in three steps, each overriding the last. It starts as the
            // generic message, becomes the terrain name when the chart and its TERRAIN_CATEGORY
            // entry both exist, and becomes the quest name when QUEST_ID > 0 and that name is
            // non-empty.
            string strMapName = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
            if (rChart != null)
            {
                int nTerrainCategory = rChart.TERRAIN_CATEGORY;

                S_FIX_TREASURE_MAP_TERRAIN_NAME rName = MgrGVFix.FindDataTreasureMapTerrainName(nTerrainCategory);
                if (rName != null)
                {
                    strMapName = rName.NAME;
                }
            }

            // クエスト名が空でないか
            if (_rData.QUEST_ID > 0)
            {
                // クエスト名の取得
                string strQuestName = MgrGVFix.GetArrayTreasureMapCommonTable().GetTreasureMapNameFromQuestID(_rData.QUEST_ID);
                if ((strQuestName != string.Empty) && (strQuestName.Length > 0))
                {
                    strMapName = strQuestName;
                }
            }

            // 宝の地図名ラベル
            InfoWndLbl inName = new InfoWndLbl(strMapName, DefsCol.UI, X_DIFFICULITY, Y_DIFFICULITY, MgrSystem.FS_W18, this);
            MgrWnd.CreateLbl(inName);

            //----------------------
            // ★の位置を調整
            //----------------------
            // テキストのサイズを取得
            int nTextWidth = (int)MgrWnd.CalcTextSize(strMapName, MgrSystem.FS_W18).x;

            // ★と難易度のサイズ計算
            int nSize = 18;
            // The grade is placed right after the measured name. For a name 120 wide, the icon (18
            // by 18, dropped 2 lower) sits at x 208 and the grade number at x 226.
            int nGrade = _rData.GRADE;

            // 難易度のアイコン表示
            IWIconSpr rInfoColonSpr = new IWIconSpr((int)E_SYS_ICON.QUEST_DIFFICULTY, X_DIFFICULITY + nTextWidth, Y_DIFFICULITY + 2, nSize, nSize, this);
            MgrWnd.CreateSpr(rInfoColonSpr);
            // 文字表示
            InfoWndLbl rGradeLabel = new InfoWndLbl(nGrade.ToString(), DefsCol.UI, X_DIFFICULITY + nTextWidth + nSize, Y_DIFFICULITY, MgrSystem.FS_W18, this);
            MgrWnd.CreateLbl(rGradeLabel);
        }

        //表示情報
        string strInfo = string.Empty;
        // strReason stays empty for obtain reasons not listed below, so the line then shows only
        // the date followed by two spaces.
        string strReason = string.Empty;

        // 日付
        string strDate = _rData.TREASURE_MAP_FIND_DATE;

        // 入手理由
        switch ((E_SEA_SEARCH_OBTAIN_REASON)_rData.TREASURE_MAP_OBTAIN_REASON_ID)
        {
            // Several obtain reasons share one message: PIRATES and ARMY map to REASON_4, and
            // QUEST and SCENARIO map to REASON_5.
            case E_SEA_SEARCH_OBTAIN_REASON.BAR_MASTER:
                strReason = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_REASON_3);
                break;

            case E_SEA_SEARCH_OBTAIN_REASON.BAR_IDLE:
                strReason = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_REASON_2);
                break;

            case E_SEA_SEARCH_OBTAIN_REASON.PIRATES:
            case E_SEA_SEARCH_OBTAIN_REASON.ARMY:
                strReason = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_REASON_4);
                break;

            case E_SEA_SEARCH_OBTAIN_REASON.QUEST:
            case E_SEA_SEARCH_OBTAIN_REASON.SCENARIO:
                strReason = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_REASON_5);
                break;
        }

        // メッセージ作成
        strInfo = strDate + "  " + strReason;

        // The date and reason are drawn in a smaller blue font inside a text area rather than a
        // plain label.
        GVWndTextArea.CreateFunc(
            new InfoWndLbl(strInfo, DefsCol.UI_BLUE, X_INFO, Y_INFO, MgrSystem.FS_W14, this)
            {
                PARAM = new GVWPTextArea(40, -20),
            }
        );



        // ---------------------------------------------------------
        // コマンド
        // ---------------------------------------------------------
        // 詳細ボタンのコマンド
        RegCommand(ID_BTN_DETAIL, new CmdTable(this.FUNC_BTN_MAP_DETAIL));
        // 解除ボタンのコマンド
        RegCommand(ID_BTN_UNLOCK, new CmdTable(this.FUNC_BTN_UNLOCK_TREASURE));
    }

    /// <summary>解除ボタンのコマンド</summary>
    protected bool FUNC_BTN_UNLOCK_TREASURE(int _type, object _param)
    {
        // Only a COMMAND press opens the unlock window and returns true to suppress default
        // handling; every other type returns false.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            MakeTreasureUnlockWindow();
            return true; // デフォルト遷移無効
        }
        return false; // デフォルト遷移
    }

    /// <summary>宝の地図詳細コマンド</summary>
    protected bool FUNC_BTN_MAP_DETAIL(int _type, object _param)
    {
        // Before the detail window opens, window 83 is hidden if it exists; nothing in this class
        // shows it again.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // プレイヤー情報
            WndBase rWnd = MgrWnd.Find(83);
            if (rWnd != null)
            {
                rWnd.Hide();
            }
            MakeTreasureMapDetailWindow();
            return true; // デフォルト遷移無効
        }
        return false; // デフォルト遷移
    }


    
    /// <summary>宝の地図詳細画面作成</summary>
	protected void MakeTreasureMapDetailWindow()
	{
		// The parameter is fetched again rather than taken from m_rSelTreasureMap, and a null one
		// simply aborts.
		GVSPItemTreasureMap rParam = GetParam<GVSPItemTreasureMap>();
		if( rParam == null )
		{
			return;
		}

		// データが入っていない
		int nMapID = rParam.ID;
		int nGrade = rParam.GRADE;
		int nMapTableID = rParam.SEA_MAP_ID;
		int nPoinIntTableID = rParam.TREASURE_POINT_ID;
		// The window is skipped only when both the ID and LATEST_FLAG are non-positive. A map with
		// ID 0 but LATEST_FLAG 1 still opens it.
		if( nMapID <= 0 && rParam.LATEST_FLAG <= 0 )
		{
			return;
		}
		
		//--------------
		// モーダルウィンドウ
		//--------------
		// 作成位置
		int nX = 480 - GVWndTreasureMapDetail.CalcWidth()/2;
		// The window is centered horizontally on 480, half of the 960 width used below; a detail
		// window 800 wide lands at x 80.
		int nY = 2;

		// A sub-UI with an expand animation over a 960 by 600 area, carrying the whole parameter
		// to GVWndTreasureMapDetail.
		MgrWnd.CreateSubUI<GVWndTreasureMapDetail>( 
			new InfoWnd( ID_WND_TREASURE_MAP_DETAIL,
				nX,
				nY,
				GVWndTreasureMapDetail.CalcWidth(),
				GVWndTreasureMapDetail.CalcHeight(),
				this )
			{ 
				ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, 
				PARAM = new GVWPTreasureMapDetail( rParam ), 
				PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600)
			}
		, 2 );

		// コマンド
		RegCommand( ID_WND_TREASURE_MAP_DETAIL, new CmdTable( this.FUNC_WND_TREASURE_MAP_DETAIL));
	}
	
    /// <summary>宝の地図詳細アンロックコマンド</summary>
	protected void MakeTreasureUnlockWindow()
    {
		GVSPItemTreasureMap rParam = GetParam<GVSPItemTreasureMap>();

		// データが入っていない
        int nMapID = rParam.ID;
		int nGrade = rParam.GRADE;
		int nMapTableID = rParam.SEA_MAP_ID;
		int nPoinIntTableID = rParam.TREASURE_POINT_ID;

        //--------------
        // モーダル
        //--------------

        UnityEngine.Debug.Log("nMapID:" + nMapID);
        // Maps with a non-positive ID open no unlock window and register no handler.
        if (nMapID <= 0) return;
        // The window is created at 0,0 and receives only the map ID and treasure kind.
        MgrWnd.CreateWindow<GVWndTreasureUnlock>(new InfoWnd(ID_WND_SALVAGE_RESULT_DETAIL, 0, 0, this) { PARAM = new GVWPTreasureMapMinimalData(nMapID, rParam.TREASURE_KIND) });

        // コマンド
		RegCommand( ID_WND_SALVAGE_RESULT_DETAIL, new CmdTable( this.FUNC_WND_TREASURE_UNLOCK));
    }
    /// <summary>宝の地図詳細画面コマンド</summary>
	protected bool FUNC_WND_TREASURE_UNLOCK(int _type, object _param)
	{
		// 戻るボタン
		if( _type == (int)GVWndTreasureUnlock.E_COM.CLOSE )
		{
			// CLOSE destroys the unlock window by its ID and stops default handling.
			MgrWnd.FindDestroy( ID_WND_SALVAGE_RESULT_DETAIL );
			return true;	 // デフォルト遷移無効
		}
        // 破棄ボタン
        if (_type == (int)GVWndTreasureUnlock.E_COM.PROCESSED)
        {
            // PROCESSED forwards E_COM.DESTROY with the map ID to this row's own ID. The unlock
            // window is not destroyed here.
            PostCommand(ID, (int)E_COM.DESTROY, GetParam<GVSPItemTreasureMap>().ID);

            // デフォルト遷移無効
            return true;
        }
		return false; // デフォルト遷移
	}
	

    /// <summary>宝の地図詳細画面コマンド</summary>
	protected bool FUNC_WND_TREASURE_MAP_DETAIL(int _type, object _param)
	{
        // Both send branches below read the ID and kind from this parameter.
        GVSPItemTreasureMap rParam = GetParam<GVSPItemTreasureMap>();

		// 戻るボタン
		if( _type == (int)E_COMMAND_TYPE.YESNO_NO )
		{
            // The back button calls MgrWnd.LockDel before destroying the detail window, and sends
            // nothing.
            MgrWnd.LockDel();
            MgrWnd.FindDestroy( ID_WND_TREASURE_MAP_DETAIL );
			return true;	 // デフォルト遷移無効
		}

        //解除ボタン
        if (_type == (int)E_COMMAND_TYPE.YESNO_YES)
        {
            // YES closes the detail window first, then posts the request with DESTROY_FLAG 0. The
            // COMMAND branch below is identical except for flag 1.
            MgrWnd.FindDestroy(ID_WND_TREASURE_MAP_DETAIL);

            // 解除開始
            S_SEND_TREASURE_UNLOCK_DATA sSendData = new S_SEND_TREASURE_UNLOCK_DATA();
            // The ID is narrowed to ushort and the kind to byte, so out-of-range values wrap: an
            // ID of 70000 is sent as 4464.
            sSendData.TREASURE_MAP_ID = (ushort)rParam.ID;
            sSendData.TREAUSRE_KIND = (byte)rParam.TREASURE_KIND;
            sSendData.DESTROY_FLAG = 0;//・・・0:解除  1:消去
            // Command 24 goes to this row's own ID together with the filled send data.
            PostCommand(ID, 24, sSendData);

            return true;
        }
        //破棄ボタン
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // 破棄開始
            MgrWnd.FindDestroy(ID_WND_TREASURE_MAP_DETAIL);

            // Same message as the YES branch, but DESTROY_FLAG is 1.
            S_SEND_TREASURE_UNLOCK_DATA sSendData = new S_SEND_TREASURE_UNLOCK_DATA();
            sSendData.TREASURE_MAP_ID = (ushort)rParam.ID;
            sSendData.TREAUSRE_KIND = (byte)rParam.TREASURE_KIND;
            sSendData.DESTROY_FLAG = 1;//・・・0:解除  1:消去
            PostCommand(ID, 24, sSendData);

            return true;
        }
		return false; // デフォルト遷移
	}
    /// <summary>ブートYESNO</summary> <param name="_param">パラメータ</param>
    protected void FUNC_YESNO_CONFIRM(object _param)
    {
    }


    /// <summary>ブートYESNO</summary> <param name="_param">パラメータ</param>
    protected void FUNC_YESNO_CONFIRM_PRESENT_BOX_YES(object _param)
    {
        // プレゼントボックスへ
        MgrGVApp.ReserveCom(E_COM_RESERVE.PRESENT);
        // The present reservation is made before the scene change to the port; the NO path changes
        // scene without it.
        MgrScene.SetNext((int)E_SYS_SCENE.PORT);


    }
    /// <summary>ブートYESNO</summary> <param name="_param">パラメータ</param>
    protected void FUNC_YESNO_CONFIRM_PRESENT_BOX_NO(object _param)
    {
        // Declining still leaves for the port scene, only without the present reservation.
        MgrScene.SetNext((int)E_SYS_SCENE.PORT);
    }

    // 宝報酬お知らせ
    public void DispTreasureBoxReward(S_UT_REWARD_INFO rParamReward)
    {
        // Rewards are gathered first and turned into text afterwards, in the same order as the
        // TYPE array.
        System.Collections.Generic.List<S_INFO_REWARD> rewardList = new System.Collections.Generic.List<S_INFO_REWARD>();

        // The heading and the footer below are literal strings, not looked up through GetMes.
        string strAppeal = "宝箱から以下のアイテムを入手しました！\n";
        for (int i = 0; i < rParamReward.TYPE.Length; i++)
        {
            // Slots whose TYPE is 0 are skipped. The loop indexes ID and NUM with the same i, so
            // they must be at least as long as TYPE.
            if (rParamReward.TYPE[i] == 0)
            {
                continue;
            }

            // TYPE is narrowed to byte and ID to ushort when each reward entry is built.
            S_INFO_REWARD rewardItem = new S_INFO_REWARD(((byte)rParamReward.TYPE[i]), (ushort)rParamReward.ID[i], rParamReward.NUM[i], 0);

            rewardList.Add(rewardItem);
        }

        foreach (S_INFO_REWARD rReward in rewardList)
        {
            // Each reward becomes one line of the message, formatted by UtilPReward.FixToString.
            strAppeal = strAppeal + "\n" + UtilPReward.FixToString(rReward);
        }

        strAppeal += "\n\n※アイテムは、プレゼントBOXに送られました";


        // 開始してよいか
        string strPresent = "プレゼントへ";
        // The first button label is a literal string, while the back label comes from the message
        // table.
        string strBack = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);

        // フレームタイプ
        WndParamYesNo param = new WndParamYesNo(
            WndParamYesNo.E_TYPE.CUSTOM,
            strAppeal,
            strPresent, strBack,
            DefsCol.UI
        );

        // プレゼントボックスへ遷移する
        GVWndYesNo.Create(param, this.FUNC_YESNO_CONFIRM_PRESENT_BOX_YES, this.FUNC_YESNO_CONFIRM_PRESENT_BOX_NO);
    }


}

/*
 * Runs the screen where the player picks a UR officer, then walks it through approval or
 * evolution, a production and a result page. OnCreate builds a sort combo, a scout-count label,
 * the officer list and its page buttons, and routes each child's commands by window ID. Picking an
 * officer opens a modal detail window, and its commands lead to one of two paths. The two approval
 * commands replace this window with a sibling window, while evolution sends a server request whose
 * reply records m_objResultData and moves m_eFlow to PRODUCT. From there the flow goes to RESULT
 * and finally back to SELECT, with Rebuild recreating the matching page at each switch.
 */
using System;
using UnityEngine;

//====================================================================
// SSR選択ウィンドウ.
// チーム編成に承認
//====================================================================
public class GVWndKeyMapURSelect : WndBase
{
	private const int ADJUST_Y = 40;  // 調整用.
	private const int SORT_X = 60;    // ソート用コンボボックス.
	private const int PAGE_X = 209;   // ページボタン.
	private const int PAGE_Y = 335;
	
	// ボタン関係.
	private const int X_RETURN = 764;
	private const int Y_RETURN = 398;
	private const int X_SCOUT = 602;
	private const int Y_SCOUT = 20;
	private const int X_SCOUT_VAL = 692;
	private const int Y_SCOUT_VAL = 20;
	private const int X_BRING = -40;
	private const int X_SELECT = -40;
	
	private const int X_LIST = 31;
	private const int Y_BRING = 34;
	private const int Y_SELECT = 34;
	private const int Y_LIST = 34;
	
    // コマンドID.
    public enum E_FLOW
	{
		SELECT, 	// はっきゅう選択.
		PRODUCT,	// 演出.
		RESULT, 	// リザルト.
	}
    /// <summary>
    /// Each instance draws its own window IDs from MgrWnd.GetNewWindowID, and the same IDs are used
    /// to create, find and destroy the child windows and to route their commands through
    /// RegCommand.
    /// </summary>
    private int  ID_CHILD_UR_SELECT	 = MgrWnd.GetNewWindowID();		// 武将選択リスト.
	private int  ID_CHILD_DETAIL	 = MgrWnd.GetNewWindowID();		// 詳細child.
	private int  ID_COMBO_SORT		 = MgrWnd.GetNewWindowID();		// ソート用コンボボックス.
	private int  ID_CHILD_PAGE_BTNS  = MgrWnd.GetNewWindowID();		// ページ送り.
	private int  ID_LBL_MAX_SCOUT    = MgrWnd.GetNewWindowID();
	private int  ID_LBL_MAX_SCOUT_VAL= MgrWnd.GetNewWindowID();
	private int  ID_WND_SELECT   	 = MgrWnd.GetNewWindowID();		// 基本承認.
	private int  ID_WND_BRING		 = MgrWnd.GetNewWindowID();		// 成長承認.
	private int  ID_WND_PRODUCT 	 = MgrWnd.GetNewWindowID();		// 演出.
	private int  ID_WND_RESULT   	 = MgrWnd.GetNewWindowID();		// リザルト.

							// ソート用変数.
	private S_LIST_CARD.E_SORTING m_eSorting = S_LIST_CARD.E_SORTING.NEGOTIATIONS;
	  	
    /// <summary>
    /// Holds the base officer UID sent with the evolution request; FUNC_WND_RESULT looks the card
    /// up with it when the result window closes.
    /// </summary>
    private S_INFO_UID m_rTargetUID = new S_INFO_UID( 0 );
    private bool       m_bInvalidateList = false;               // リスト更新リクエスト.
    private S_LIST_CARD.E_FILTER m_eFilter = S_LIST_CARD.E_FILTER.ALL;
    private bool       m_bSelectable = false;
    
    /// <summary>
    /// Current stage of the window, starting at SELECT as the first enum value; Rebuild chooses
    /// which page to recreate from it, so every switch sets it together with m_bInvalidate.
    /// </summary>
    E_FLOW	 m_eFlow;
	
    // 演出用.
    GVWPURScoutResult  m_objResultData = null;
    
    // Use this for initialization.
    void Start()
    {
        base.Start();

    }

	void Update()
	{								
		base.Update();

            // The flag is cleared first so that one request rebuilds the list and its page buttons
            // exactly once.
            if (m_bInvalidateList)
        {
            m_bInvalidateList = false;
            MakeList();
            MakePageButton();
        }    
    }

    // ウィンドウ作成.
    public override void OnCreate()
    {
        // ソート用コンボボックス.
    	GVWndUtilCombo.CreateUROfficerSort( ID_COMBO_SORT,
                                  	 SORT_X,     
                                     ADJUST_Y,
    								 this,(int)m_eSorting );
                                     
		// はっきゅう最大数の表示.
		int	    nTextWidth = MgrSystem.FS_W20;
		string  strLbl = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_URSCOUT_NEGOTIATION_001 );
		InfoWndLbl LblInfo = new InfoWndLbl(ID_LBL_MAX_SCOUT, strLbl , DefsCol.UI,
								    X_SCOUT ,
								    Y_SCOUT ,
								    nTextWidth, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		WndLbl.CreateFunc( LblInfo );

		// どんだけの回数のSSRを「はっきゅう」したかの表示.
		int	 nCount    = MgrGVPlayer.KEYMAP_OFFICER.GetCountScoutingNum();
		// With the fixed limit of 3, a count of 0 to 2 makes the window selectable and draws the
		// fraction in DefsCol.UI; a count of 3 or more clears m_bSelectable and draws it in
		// DefsCol.UI_RED.
		int  nMaxScout = 3;	// SSR最大「はっきゅう」設定数.
		
		// 選択条件を満たしているか判定.
		if ( nCount < nMaxScout ) m_bSelectable = true;
		else m_bSelectable = false;
		
		string  strFrac   = MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRACTION, nCount, nMaxScout );
		InfoWndLbl LblInfoVal = new InfoWndLbl(ID_LBL_MAX_SCOUT_VAL, strFrac,
		 									(m_bSelectable)? DefsCol.UI : DefsCol.UI_RED,
								    		X_SCOUT_VAL ,
								    		Y_SCOUT_VAL ,
								    		nTextWidth, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		WndLbl.CreateFunc( LblInfoVal );

        // リストを作成.
        MakeList();
        // ページボタンを作成.
        MakePageButton();

        /*** コールバック登録 ***/
        RegCommand(ID_CHILD_UR_SELECT,  new CmdTable(FUNC_CHILD_UR_SELECT));    // 武将選択リスト.
        RegCommand(ID_CHILD_DETAIL,     new CmdTable(FUNC_CHILD_DETAIL));       // 詳細child.
    	RegCommand(ID_COMBO_SORT,       new CmdTable(FUNC_COMBO_SORTING));      // ソート用コンボボックス.
    	RegCommand(ID_CHILD_PAGE_BTNS,  new CmdTable(FUNC_CHILD_PAGEBTNS));     // ページ送り.
		
		RegCommand( ID_WND_PRODUCT, new CmdTable( FUNC_WND_PRODUCT ) );  // 演出.
		RegCommand( ID_WND_RESULT,  new CmdTable( FUNC_WND_RESULT  ) );  // リザルト.
		
		// プロトコールにコールバックを登録.
		MgrGVProtcol.RegCallBack( E_PROTO.UR_SCOUT_EVOLUTION, CB_UR_SCOUT_EVOLUTION_S );	// 武将「進化」
		     
        base.OnCreate();
    }
    
    /// <summary>
    /// Destroys every child by ID, then rebuilds from m_eFlow: SELECT recreates the whole list
    /// screen through OnCreate, PRODUCT opens the production and RESULT opens the result window.
    /// </summary>
    public override void Rebuild(){
    	MgrWnd.FindDestroy(ID_CHILD_UR_SELECT);
		MgrWnd.FindDestroy(ID_CHILD_DETAIL);
		MgrWnd.FindDestroy(ID_COMBO_SORT);
		MgrWnd.FindDestroy(ID_CHILD_PAGE_BTNS);
		MgrWnd.FindDestroy(ID_LBL_MAX_SCOUT);
		MgrWnd.FindDestroy(ID_LBL_MAX_SCOUT_VAL);
		MgrWnd.FindDestroy(ID_WND_SELECT);
		MgrWnd.FindDestroy(ID_WND_BRING);
		MgrWnd.FindDestroy(ID_WND_PRODUCT);
		MgrWnd.FindDestroy(ID_WND_RESULT);
		switch(m_eFlow){
			case E_FLOW.SELECT:	OnCreate();		break;
			case E_FLOW.PRODUCT:   ProductPage();	break;
			case E_FLOW.RESULT:		 ResultPage();	break;
		}     
    	base.Rebuild();
    }

    // ウィンドウの大きさ計算.
    public static int CalcWidth()
    {
        // Fixed size of 836 + 26 = 862 wide and 430 high.
        return 836 + 26;
    }

    public static int CalcHeight()
    {
        return 430;
    }

    // ウィンドウ作成.
    public static GVWndKeyMapURSelect Create(   int nID, WndBase wndParent, 
                                           int nX , int nY, object rParam = null, InfoWnd.E_OPEN_ANIME eAnime = InfoWnd.E_OPEN_ANIME.EXPAND )
    {
        // Opens as a SLAVE child of wndParent with the given open animation, and rParam is stored
        // as the window param.
        return MgrWnd.CreateWindow<GVWndKeyMapURSelect>(new InfoWnd( nID, nX, nY,
                                                            CalcWidth(), CalcHeight(),wndParent )
                                                { 
                                                   CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
                                                   ANIME_TYPE = eAnime,
                                                   PARAM      = rParam,
        });
    }

    // リスト作成.
    protected void MakeList()
    {
        // Any existing list is destroyed first, so a second call replaces the list instead of
        // adding another.
        MgrWnd.FindDestroy(ID_CHILD_UR_SELECT);
        
        int nX = SORT_X;
        // The list sits below the sort combo at y = 16 + 26 + 40 = 82.
        int nY = 16 + 26 +ADJUST_Y ;
        int nWidth = GVChildCharaList.CalcWidth();
        int nHeight = GVChildCharaList.CalcHeight();

        GVChildCharaList childChara = MgrWnd.CreateWindow<GVChildCharaList>(new InfoWnd(ID_CHILD_UR_SELECT, nX, nY, 
                                                            nWidth, nHeight,this)
                                                    { 
                                                        PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.UR_SELECT, m_eFilter, m_eSorting)
                                                    });
        
        // The current filter and sort order are applied again after creation and the list
        // refreshed, so a rebuilt list keeps the chosen order.
        if( childChara != null ){
			childChara.SetSorting( m_eFilter ,m_eSorting );
			childChara.Refresh();
		}
    }
    
    // ページボタン作成.
    protected void MakePageButton()
    {
    	
		GVChildPageButtons.MakePageButton( ID_CHILD_PAGE_BTNS,ID_CHILD_UR_SELECT,PAGE_X,PAGE_Y,this);
		
    }

    // 司令部セレクトリスト.
    protected bool FUNC_CHILD_UR_SELECT(int _type, object _param)
    {
        // リストのアイテムがクリックされた.
        if (_type == (int)E_COMMAND_TYPE.GRID_SELECT)
        {
            // A grid click carries the card's fix ID in _param. A card is built from it with UID 1
            // and shown in a modal detail window at (130, 69).
            int nNo = 0x10100000;
            int nX = 130;
            int nY = 69;
            int nWidth = GVChildOfficerDetail.CalcWidth();
            int nHeight = GVChildOfficerDetail.CalcHeight();

            InfoWnd info = new InfoWnd( ID_CHILD_DETAIL, nX, nY, nWidth, nHeight, this );

            GVCPOfficerDetail param = new GVCPOfficerDetail(nNo);

            // 武将のデータを選択肢から抜き出す.
            S_INFO_CARD card = new S_INFO_CARD();
            S_INFO_UID wk = new S_INFO_UID( 1 );
            card.SetDataFromFix( wk, (int)_param, 1 );              // 武将のデータを更新.
            
            param.SetCardData(card);
            info.PARAM         = param;
			info.PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, false );

            // 武将の詳細移動.
            MgrWnd.CreateModal<GVChildOfficerDetail>(info);

            return true;
        }

        return false;
    }
	
    // 司令部セレクトの詳細child.
    protected bool FUNC_CHILD_DETAIL(int _type, object _param)
    {
        // 確認ボタン.
        if (_type == (int)GVChildOfficerDetail.E_COM.UR_KEYMAN_SET)
        {
            Destroy();
            // basic
             MgrWnd.CreateWindow<GVWndKeyMapURBaseSelect>( new InfoWnd( ID_WND_SELECT, X_SELECT, Y_SELECT, GVWndKeyMapURBaseSelect.CalcWidth(), GVWndKeyMapURBaseSelect.CalcHeight(), PARENT ) 
                                                        { 
                                                            PARAM = _param, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
                                                        } );
            return true;
        }
        // 成長承認.
        else if (_type == (int)GVChildOfficerDetail.E_COM.UR_BRING_UP)
        {
            Destroy();
            // bring up
            MgrWnd.CreateWindow<GVWndKeyMapURBringUp>( new InfoWnd( ID_WND_BRING, X_BRING, Y_BRING, GVWndKeyMapURBringUp.CalcWidth(), GVWndKeyMapURBringUp.CalcHeight(), PARENT ) 
                                                        { 
                                                            PARAM = _param, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
                                                        } );
			
            return true;
        }
        // 進化.
		else if( _type == (int)GVChildOfficerDetail.E_COM.UR_SCOUT ){
            // プロトコルの作成.
            S_SEND_UR_SCOUT_EVOLUTION_DATA data = new S_SEND_UR_SCOUT_EVOLUTION_DATA();

            // パラメータを取得.
            uint nOfficerFixID = (uint)Convert.ToInt32( _param );				// ユニークガチャ武将のデータテーブルID.
            ulong nOfficerUID = MgrGVPlayer.KEYMAP_OFFICER.GetKeyManUID( nOfficerFixID );					// 素武将のプレイヤーデータUID.
            byte  nKeyMapID = MgrGVPlayer.KEYMAP_OFFICER.GetKeyMapID( nOfficerFixID );							// キーマップID.

            // データを格納.
            data.UR_OFFICER_FIX_ID = nOfficerFixID;
            data.BASE_OFFICER_UID = nOfficerUID;
            data.KEY_MAP_ID = nKeyMapID;

            // プロトコルを送信.
            MgrGVProtcol.RegCallBack( E_PROTO.UR_SCOUT_EVOLUTION, CB_CHARA_AWAKE_S, CB_CHARA_AWAKE_E );	// 武将「覚醒」
			MgrGVProtcol.Send( E_PROTO.UR_SCOUT_EVOLUTION, data );
			
			S_INFO_UID infoUID = new S_INFO_UID(nOfficerUID);
	    	m_rTargetUID = infoUID;		// 覚醒の対象となる武将UIDを登録.
			
            return true;
        }
        
        return false;
    }
    
	// ソートのコンボボックスが変更された;
	protected bool FUNC_COMBO_SORTING( int _type,object _param ){
		
		if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE ){
			
			// _param is parsed through its string form, so any value whose text is an integer
			// works as the sort index.
			int nInt = int.Parse( _param.ToString() );
        	m_eSorting = (S_LIST_CARD.E_SORTING)nInt;
        	GVChildCharaList Child =  MgrWnd.Find(ID_CHILD_UR_SELECT) as GVChildCharaList;

			Child.SetSorting( m_eFilter ,m_eSorting );
				
			// The page is reset to 0 so the new order starts from the first page, and the page
			// buttons are rebuilt afterwards to match.
			Child.CUR_PAGE_NUM = 0;		
			Child.Refresh();
			
			MakePageButton();
		}
	
		// Reports every command as handled, whatever its type.
		return true;
	}
	
	// ページボタンが操作された.
	protected bool FUNC_CHILD_PAGEBTNS( int _type,object _param ){
		
		if( _type == (int)GVChildPageButtons.E_COM.REFRESH ){
			GVChildCharaList Child =  MgrWnd.Find(ID_CHILD_UR_SELECT) as GVChildCharaList;
				
			// If the list is gone the command is swallowed; otherwise the page is applied and
			// false is returned even though it was handled.
			if( Child == null )return true;
				
			Child.CUR_PAGE_NUM = (int)_param;
			Child.Refresh();				
		}

		return false;
	}
	
	// URScout Res.
	protected bool CB_UR_SCOUT_EVOLUTION_S( E_PROTO _proto,object _param )
	{	
		S_RECV_UR_SCOUT_EVOLUTION_DATA packet = _param as S_RECV_UR_SCOUT_EVOLUTION_DATA;
	    	
    	// A reply that is not S_RECV_UR_SCOUT_EVOLUTION_DATA is logged and rejected. Otherwise
    	// cards, key map state and the bundle reward count are refreshed and the status window is
    	// told to update.
    	if(packet == null){
			Debug.Log("CB_UR_SCOUT_EVOLUTION_S: false"); 
    		return false;
		}
		
	    MgrGVPlayer.CARD_LIST.Init( packet.GET_CARD() );				    			// 武将データの更新.
	    MgrGVPlayer.KEYMAP_OFFICER.Init( packet.GET_KEYMAP_OFFICER() );     				// キーマップ設定状態の更新.
    	MgrGVPlayer.STATUS.SetBundleRewardNum( packet.NOTICE_BUNDLE_REWARD_NUM );		// ボーナス獲得の通知のため.

		GVWndPlayerStatus.NotifyUpdate();	
			
		return true;	        
	}
	
	// 武将を使って部隊生産演出ウィンドウの命令.
    protected void ProductPage() 
    {
    	// Nothing is shown unless an evolution result exists and its card is already in CARD_LIST,
    	// which CB_CHARA_AWAKE_S refreshes before switching the flow.
    	if( m_objResultData == null )return;
    	
    	S_INFO_CARD card = MgrGVPlayer.CARD_LIST.FindAll( m_objResultData.UID );
    	
    	if( card == null )return; 
    	
    	// The window lock taken here is released by FUNC_WND_PRODUCT when the production ends; an
    	// early return above takes no lock.
    	MgrWnd.LockAdd();

        int nW = GVProductURScout.CalcWidth();
        int nH = GVProductURScout.CalcHeight();

        MgrWnd.CreateSubUI<GVProductURScout>( new InfoWnd( ID_WND_PRODUCT, 0, 0, nW, nH ,this ) 
        {
            PARAM    		= new GVPPURScout(m_objResultData.UR_GID, m_objResultData.KEYMAN_GID, m_objResultData.AWAKE_CNT ),
            PARAM_SUBUI 	= new WndParamSubUIC( 0, 0, nW, nH),
        }, 75 );
    }
    
	// 武将を使って部隊生産演出ウィンドウの命令.
    protected bool FUNC_WND_PRODUCT(int _type, object _param)
    {
		// When the production ends the sub UI is removed, the lock released and the flow moved to
		// RESULT, so the next rebuild opens the result window.
		if ( _type == (int)GVProductBase.E_COM.PRODUCT_END )
		{
			MgrWnd.FindDestroy(ID_WND_PRODUCT);	// 演出ウィンドウの削除.
			
			MgrWnd.LockDel();
			
			m_bInvalidate = true;
			m_eFlow = E_FLOW.RESULT;

			return true;
 		}	
 		return false; 	        	        
    }
    
    // キーマン武将覚醒通信.
    protected bool CB_CHARA_AWAKE_S( E_PROTO _proto,object _param )
	{	         
		S_RECV_UR_SCOUT_EVOLUTION_DATA packet = _param as S_RECV_UR_SCOUT_EVOLUTION_DATA;
	     
	    // 素材となる武将のグループIDを抽出.
	   	S_FIX_CARD  cardUR 		= MgrGVFix.FindDataCard( (int)packet.UR_FID );		// 生成されるUR武将のマスターデータ.
	   	S_FIX_CARD  cardKeyMan	= MgrGVFix.FindDataCard( (int)packet.KEYMAN_FID );
	    int nURGID 		= cardUR.GROUP_ID;								// 武将グループID.
	    int nKeyManGID 	= cardKeyMan.GROUP_ID;							// 武将グループID.
	    Debug.Log("nURGID:" + nURGID + "nKeyManGID:" + nKeyManGID);             

		// リザルト用データを記録.									
		m_objResultData 				= new GVWPURScoutResult();				// リザルトの生成.
		m_objResultData.UID 			= new S_INFO_UID( packet.UR_UID );		// 武将カードのUID(プレイヤー内でユニーク)を保存.
		m_objResultData.OLD_ID 			= (int)packet.KEYMAN_FID;				// キーマン武将IDセット.
		m_objResultData.OLD_BONUS 		= 0;									// ボーナス無し(本来はここ「〜からました」).
		m_objResultData.NEW_ID 			= (int)packet.UR_FID;					// UR武将IDセット.
		m_objResultData.NEW_BONUS 		= 0;
		m_objResultData.NEW_LV    		= packet.GAIN_LV;
		m_objResultData.NEW_FLAG  		= (packet.NEW_FLAG > 0 ? true:false);	// NEW表示.
		
		// ネクストレベルに必要な経験値.
		S_FIX_LV_UP_TABLE UpTable = MgrGVFix.FindDataLvUpTable( packet.GAIN_LV - 1 );	// NextExp分だけ経験値が上がっている.
	    // For example, a GAIN_LV of 5 reads the table row for level 4 and its OFFICER_EXP becomes
	    // ADD_EXP; a missing row or a negative value gives 0.
	    int nAddExp = 0;
	    if( UpTable != null ) nAddExp = UpTable.OFFICER_EXP;						
		m_objResultData.ADD_EXP 		= Mathf.Max( 0, nAddExp );				// あと何GETでレベルアップするか.
		
		m_objResultData.UR_GID    		= cardUR.GROUP_ID;						// 生成あるいは覚醒後の武将のグループID.

		m_objResultData.KEYMAN_GID    	= cardKeyMan.GROUP_ID;					// 素材武将のグループID.
		
		m_objResultData.AWAKE_CNT    = 1;										// 進化フラグ. 覚醒回数.
    	    	           
		// プレイヤー情報を更新.
		MgrGVPlayer.CARD_LIST.Init( packet.GET_CARD() );				    	// 進化させた武将データの更新.
		MgrGVPlayer.KEYMAP_OFFICER.Init( packet.GET_KEYMAP_OFFICER() );     	// キーマップ設定状態の更新.
	    MgrGVPlayer.STATUS.SetBundleRewardNum( packet.NOTICE_BUNDLE_REWARD_NUM );     	
    	GVWndPlayerStatus.NotifyUpdate();
		
		m_bInvalidate = true;
		m_eFlow = E_FLOW.PRODUCT;									// ウィンドウを切り替え.
				
		return true;
    }
    
	protected bool CB_CHARA_AWAKE_E( E_PROTO _proto,object _param )
	{
		// Only logs and reports the reply as handled, leaving the flow unchanged.
		Debug.Log("CB_CHARA_BRING_E called.");
		return true;
	}
	
	// リザルトページ.
    protected void ResultPage()
    {
		// Returns without action when no result was recorded; otherwise this window is hidden and
		// the result opens as a modal child of it.
		if ( m_objResultData == null )return;
		Hide();	// 自ウィンドウを隠してから.
   	
        int  nY = 16 + 59;		// ヘッダーサイズを調整.
        int  nX = 60;
        int  nW = GVWndCharaURScoutResult.CalcWidth();
        int  nH = GVWndCharaURScoutResult.CalcHeight();

        MgrWnd.CreateModal<GVWndCharaURScoutResult>(new InfoWnd( ID_WND_RESULT , 0, 0, nW, nH ,this )
        {
			PARAM_SUBUI = new WndParamSubUI( nY, nX, nW, nH, null, false ),
            PARAM    = m_objResultData
        }, null, true );

    }
    
    // リザルトページ.
    protected bool FUNC_WND_RESULT(int _type, object _param)
    {

        // OK.
        if ( _type == (int)GVWndCharaURScoutResult.E_COM.CLOSE )
        {
			// The target card's group is checked in the album for a personal story quest.
			S_INFO_CARD card = MgrGVPlayer.CARD_LIST.FindAll ( m_rTargetUID );
			S_FIX_CARD  fix = MgrGVFix.FindDataCard( card.ID );	// 収得した武将のmasterデータ.
			S_INFO_ALBUM_OFFICER albumOfficer;
			albumOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer( fix.GROUP_ID );		// パーソナルストーリーの可能性把握用.
			
			if ( albumOfficer != null )
			{ 
				S_FIX_CARD_GROUP   fixGroup = MgrGVFix.FindDataCardGroup( albumOfficer.GROUP_ID );
				// A quest ID above 0 that the player does not have yet opens a yes/no prompt and
				// returns early. The window stays hidden and the flow stays at RESULT until
				// CB_QUEST_YES or CB_QUEST_NO runs.
				int n = fixGroup.GetQuestID( albumOfficer.HISTORY_QUEST_ID );
				if (n > 0)
				{
					if (MgrGVPlayer.QUEST_LIST.Find(n) == null)
					{// パーソナルストーリーが未開放の場合.
						string strMes1 = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_AWAKE_HISTORY_OPEN, fix.GetName() );
						string strMes2 = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_AWAKE_BUTTON_003 );
						string strMes3 = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_CONFIRM );
						
						GVWndYesNo.Create (
							new WndParamYesNo( WndParamYesNo.E_TYPE.CUSTOM , strMes1 , strMes2 , strMes3 , DefsCol.UI ),
							CB_QUEST_YES , CB_QUEST_NO , false , true );
					
						return true;
					}
				}
			}
		
			// キーマン武将リストの画面に戻る.
       		Show();			// 自身の隠れる前にShow();

            m_bInvalidate = true;
			m_eFlow = E_FLOW.SELECT;					// ウィンドウを切り変え.

			// Only PALACE and BAR set a transit target, raise the UR scout flag and post command 1
			// to the owner. Any other SCENE_BACK skips all three, but the scene still moves to
			// REQUEST.
			switch ( MgrGVPlayer.KEYMAP_OFFICER.SCENE_BACK )
			{
			case S_INFO_KEYMAP_OFFICER.E_REQUEST_SCENE.PALACE:
				MgrGVPlayer.CACHE.REQUEST_TRANSIT = GVWndRequestView.E_TRANSIT.PALACE;
				MgrGVPlayer.KEYMAP_OFFICER.SetURScoutFlag( 1 );		// 司令部UR武将確認フラグ.	1：確認する 0：確認済み.
				PostCommand ( ID, 1 , _param );
				break;
			case S_INFO_KEYMAP_OFFICER.E_REQUEST_SCENE.BAR:
				MgrGVPlayer.CACHE.REQUEST_TRANSIT = GVWndRequestView.E_TRANSIT.BAR;
				MgrGVPlayer.KEYMAP_OFFICER.SetURScoutFlag( 1 );		// 司令部UR武将確認フラグ.	1：確認する 0：確認済み.
				PostCommand ( ID, 1 , _param );
				break;
			}

  			// リクエスト.
   			MgrScene.SetNext( (int)E_SYS_SCENE.REQUEST );
            return true;
        }

        return false;
    }
    
   	// キャラ獲得報告を非表示にしバナー再生後にアルバムのストーリー欄に進むかを確認する.
 	protected void CB_QUEST_YES(object _param)
 	{
 		// 通信.
		MgrGVProtcol.Send( E_PROTO.ALBUM_OFFICER, new JSONPack() );
		// An empty album request is sent and CB_ALBUM_S is registered for its reply.
		MgrGVProtcol.RegCallBack( E_PROTO.ALBUM_OFFICER, CB_ALBUM_S );
 	}
 	
 	// ｱルバム画面への通信完了.
 	protected bool CB_ALBUM_S(E_PROTO _proto, object _param)
    {
    	// シーンへの情報.
		MgrGVRecv.SetData( E_PROTO.ALBUM_OFFICER, _param );
		// シーンを移動.
		MgrScene.SetNext( (int)E_SYS_SCENE.ALBUM );
    	
    	return true;
    }
    
  	// キャラ獲得報告を非表示に.
 	protected void CB_QUEST_NO(object _param)
 	{
 		// Declining the story brings back the list screen without a scene change, unlike the CLOSE
 		// path.
 		Show();					// 自身の隠れる前にShow();
		m_bInvalidate = true;
		m_eFlow = E_FLOW.SELECT;	// ウィンドウを切り変え.
 	}
}

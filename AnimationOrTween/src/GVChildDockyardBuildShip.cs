/*
 * Runs the shipyard dialog that builds one ship from a blueprint. OnCreate reads the blueprint UID
 * and build cost, decides whether this port may build it, and opens an NPC talk whose callback
 * either ends the window or opens a name input. An entered name goes to an NG word check, then to
 * a yes/no confirmation, then to the build protocol. The success reply resyncs the player data,
 * keeps the new ship's UID, queues the result talk, and runs an optional build animation. That
 * animation or a direct call ends in FUNC_WND_PRODUCT, which plays a level up or the quest chat.
 */
using System.Collections.Generic;
using UnityEngine;

//造船
public class GVChildDockyardBuildShip : WndBase
{
    //-------------------------------------------------------------------------
    //  定義.
    //-------------------------------------------------------------------------
    private const int		m_nNPCID = 2002;

    //
    //  内部定義.
    //
    private enum E_BUILD_ABILITY
    {
        /// <summary>
        /// NO_LIMITED comes from a missing limit entry or missing fixed data, and ENABLE from a
        /// limit entry that passes. UNABLE_CITY and UNABLE_LV lead to a one-line talk whose
        /// callback ends the window without building.
        /// </summary>
        NO_LIMITED = 0,     //制限なし
        ENABLE,		        //可能
        UNABLE_CITY,        //国外の為不可
        UNABLE_LV,          //造船Lv不足の為不可
    };

    //-------------------------------------------------------------------------
    //  メンバ変数.
    //-------------------------------------------------------------------------
    //  ウィンドウID.
    int                     ID_WND_NAME = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each instance takes two fresh window IDs, one for the name input window and one for the
    /// build animation window. They are used to register command handlers and to find and destroy
    /// those windows.
    /// </summary>
    int                     ID_WND_SHIP_BUILD = MgrWnd.GetNewWindowID();
    //  建造能力
    E_BUILD_ABILITY         m_eAbility;
    //  STATUSデータ.
    S_INFO_UID              m_rResultUID = new S_INFO_UID( 0 );

    /// <summary>
    /// Player-owned blueprint UID from OnCreate. Each lookup turns it into a fixed data ID with
    /// GetFixID before reading blueprint data.
    /// </summary>
    ulong                   m_nBluePrintUID;
    /// <summary>
    /// Build cost from OnCreate, shown only as text in the confirmation message.
    /// </summary>
    int                     m_nBuildCost;
    /// <summary>
    /// Last name entered. It is sent with the build request and inserted into the success message.
    /// </summary>
    string                  m_strName = string.Empty;
    /// <summary>
    /// Set by a build reply whose LV_UP_LEVEL is nonzero, and cleared again the first time
    /// FUNC_WND_PRODUCT finishes.
    /// </summary>
    bool					m_bLvUpFlag = false;
    //  npc会話
    GVChildNPCTop			m_rNPCTop;
    //-------------------------------------------------------------------------
    //  初期処理.
    //-------------------------------------------------------------------------
    public void Start()
    {
    	base.Start();
    }

    //-------------------------------------------------------------------------
    //  更新処理.
    //-------------------------------------------------------------------------
    public void Update()
    {
    	base.Update();
    }

    //-------------------------------------------------------------------------
    //  Windowが生成された時の処理.
    //-------------------------------------------------------------------------
    override public void OnCreate()
    {
		// INIT_INFO.PARAM must be a ulong array with at least two entries: [0] is the blueprint
		// UID and [1] is the build cost, narrowed to int.
		ulong[]	aPARAM =	(ulong[])INIT_INFO.PARAM;

    	m_nBluePrintUID =	aPARAM[0];
    	m_nBuildCost =		(int)aPARAM[1];

    	//  塗りつぶしはfalse.
        SetColTransparent( false );
    	//建造能力確認
        SetAbility();
        //NPC会話
        InfoWnd rInfo = new InfoWnd( 0,
        							-144,
        							GVChildNPCTop.CalcWidth(),
        							GVChildNPCTop.CalcHeight(),
        							this );
        // The NPC window must exist before the talk is chosen, because both talk builders write
        // into m_rNPCTop.
        rInfo.PARAM = new GVCPNPCTop(m_nNPCID);
		m_rNPCTop = MgrWnd.CreateWindow<GVChildNPCTop>( rInfo );

    	// SetAbility above must already have set m_eAbility. Both buildable states lead to naming,
    	// and either unable state gets the closing talk.
    	if( m_eAbility == E_BUILD_ABILITY.NO_LIMITED ||
    		m_eAbility == E_BUILD_ABILITY.ENABLE )
    	{
    		MakeInitialTalk();
    	}
    	else
    	{
    		MakeInitialTalkUnable();
    	}

        //名前入力ウィンドウ
        RegCommand( ID_WND_NAME,			new CmdTable( FUNC_WND_NAME )			);
        //生産ウィンドウ
        RegCommand( ID_WND_SHIP_BUILD,		new CmdTable( FUNC_WND_PRODUCT )		);
        //プロトコルレスポンス
        if( TBL_TUTORIAL.IsBuildTutorial() )
        {
	        // The tutorial check picks which build reply is handled. CB_BUILD_SHIP_YES checks the
	        // same condition when sending, so both must agree for the reply to reach a handler.
	        // The tutorial path registers no failure callback.
	        MgrGVProtcol.RegCallBack( E_PROTO.BUILD_TUTORIAL,		new MgrGVProtcol.CallBackProtocol( CB_BUILD_TUTORIAL_S ),	null );
		}
		else
		{
	        MgrGVProtcol.RegCallBack( E_PROTO.BUILD,		new MgrGVProtcol.CallBackProtocol( CB_BUILD_S ),	new MgrGVProtcol.CallBackProtocol( CB_BUILD_F ) );
		}
		// Registered in both modes, because every entered name passes through this check before
		// the confirmation dialog.
		MgrGVProtcol.RegCallBack( E_PROTO.NGWORD_CHECK, new MgrGVProtcol.CallBackProtocol( CB_NGWORD_CHECK_S ), null );

        base.OnCreate();
    }

    //-------------------------------------------------------------------------
    //  物理サイズ計算
    //-------------------------------------------------------------------------
    public static int CalcWidth()
    {
        return 856;
    }

    //-------------------------------------------------------------------------
    //  物理サイズ計算
    //-------------------------------------------------------------------------
    public static int CalcHeight()
    {
        return 458;
    }

    //-------------------------------------------------------------------------
    //  名前入力ウィンドウ作成
    //-------------------------------------------------------------------------
    protected void MakeNameInput()
    {
		//	対象の戦艦の名前を名前ウィンドウの初期文字列に入れる.
		int	nFIX =		MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetFixID(m_nBluePrintUID);
		// When no blueprint is found, the name window opens with its PARAM unset, so it gets no
		// initial ship name.
		S_FIX_BLUE_PRINT	rBP = MgrGVFix.FindDataBluePrint( nFIX );

    	//前回分が残っていたら削除
		MgrWnd.FindDestroy( ID_WND_NAME );
        int nX =	416;
        int nY =	58;
        int nW =	GVWndInputShipName.CalcWidth();
        int nH =	GVWndInputShipName.CalcHeight();
        // Reusing ID_WND_NAME routes the name window's commands to FUNC_WND_NAME, and lets the
        // FindDestroy above remove a leftover copy first.
        InfoWnd rInfo = new InfoWnd( ID_WND_NAME, nX, nY, nW, nH, this );
		if( rBP != null )
		{
	        rInfo.PARAM = rBP.GetShipName();
		}
		MgrWnd.CreateWindow<GVWndInputShipName>( rInfo );
    }

    //-------------------------------------------------------------------------
    //  初期メッセージ作成
    //-------------------------------------------------------------------------
    protected void MakeInitialTalk()
    {
        //  台詞の作成.
		int	nFIX =		MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetFixID(m_nBluePrintUID);
		S_FIX_BLUE_PRINT	rBP = MgrGVFix.FindDataBluePrint( nFIX );
        if( rBP == null )
        {
            return;
        }
		//	船のランクによって言ってることを変える.
		string	strMsg = "";
		// Ranks 1 to 7 map to the E, D, C, B, A, S and X messages; for example, rank 3 gives the
		// _C line. Any other rank leaves an empty string in the talk.
		switch( rBP.RANK )
		{
			case	1:	{	strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_E );	}break;
			case	2:	{	strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_D );	}break;
			case	3:	{	strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_C );	}break;
			case	4:	{	strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_B );	}break;
			case	5:	{	strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_A );	}break;
			case	6:	{	strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_S );	}break;
			case	7:	{	strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_X );	}break;
		}

        //  評価の作成
        string strRateMsg = GetNameInputMsg();
        // Talk order is the junk-ship line, then the rank line, then the rating line. The junk
        // line is added only for ENABLE, so a ship with no limit entry (NO_LIMITED) gets two lines
        // and a ship that passes its limit gets three.
        List<string> list = new List<string>();

       	//文言を並べてfinish.
		if( m_eAbility == E_BUILD_ABILITY.ENABLE )
		{
			//戦艦を作る前に告げるのは変かも知れませんが,JUNK戦艦を作る事も出来ます.
			string	strJunkTalk = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_JUNKSHIP );
			list.Add( 	strJunkTalk	);
		}
		list.Add(		strMsg		);
		list.Add(		strRateMsg	);

        //  NPC設定.
		m_rNPCTop.UpdateNPC( m_nNPCID, GVCPNPCTop.E_MODE.NPC );
        //  会話.
        m_rNPCTop.SetMessage( list );
        //  吹き出し削除.
        m_rNPCTop.DelCheek();
        //  コールバック.
        m_rNPCTop.SetCallBack( CB_INITIAL_TALK );
    }

    //-------------------------------------------------------------------------
    //  初期メッセージのみを持つ作成不能時のメッセージ作成
    //-------------------------------------------------------------------------
    protected void MakeInitialTalkUnable()
    {
    	// Only the two unable states reach here from OnCreate; any other value leaves strTalk
    	// empty.
    	string	strTalk =	"";
    	switch( m_eAbility )
    	{
			case E_BUILD_ABILITY.UNABLE_CITY:
				strTalk = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_JUNKSHIP_OUT_PORT );
				break;
			case E_BUILD_ABILITY.UNABLE_LV:
				strTalk = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_JUNKSHIP_LV_SHORT );
				break;
    	}

        List<string> list = new List<string>();
		list.Add(		strTalk		);


        //  NPC設定.
		m_rNPCTop.UpdateNPC( m_nNPCID, GVCPNPCTop.E_MODE.NPC );
        //  会話.
        m_rNPCTop.SetMessage( list );
        //  吹き出し削除.
        m_rNPCTop.DelCheek();
        //  コールバック.
        m_rNPCTop.SetCallBack( CB_INITIAL_TALK_BUILD_UNABLE );
    }

    //-------------------------------------------------------------------------
    //  評価作成
    //-------------------------------------------------------------------------
    protected string GetNameInputMsg()
    {
		//  ブループリントから評価に必要なパラメータを取得.
		int	nFIX =		MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetFixID(m_nBluePrintUID);
		// Checks run in a fixed order and the first one that fails decides the message. For
		// example, a ship with SIZE 1 gets the size message even in a city of level 20.
		S_FIX_BLUE_PRINT rBP = MgrGVFix.FindDataBluePrint( nFIX );
        if( rBP == null )
        {
            return null;
        }
		S_FIX_SHIP_BASE	rSHIP = MgrGVFix.FindDataShipBase( rBP.SHIP_ID );
        if( rSHIP == null )
        {
            return null;
        }
		// Ship sizes below 2 get the lack-of-size rating.
		if( rSHIP.SIZE < 2 )
		{
			return	MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_PROPERTY_LACKOFSIZE );
		}

        //  点のレベルを取得.
        S_INFO_POINT_BASE rPOINT = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint( MgrGVPlayer.FLEET.POINT_ID );
		// Uses the level of the point where the player's fleet currently is; below 15 gives the
		// lack-of-level rating.
		if( rPOINT.CITY_LV < 15 )
		{
			return	MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_PROPERTY_LACKOFLEVEL );
		}
        // pointから重複建造制限チェック
        S_FIX_SHIP_SKILL_PROBABILITY_EX aSKILL_EX = MgrGVFix.GetArrayShipSkillProbabilityEx().GetData( rPOINT.POINT_ID );
        // Any entry for this point in the extended skill probability table gives the LIMITED
        // rating, before any culture match is checked.
        if (aSKILL_EX != null)
        {
            return MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_PROPERTY_LIMITED);
        }
		//  点の情報を取得.
		S_FIX_POINT_BASE	rBASE = MgrGVFix.FindDataPointBase( rPOINT.POINT_ID );
        if( rBASE == null )
        {
            return null;
        }
        // Two bonus types are compared: one from the city's culture type and the ship's kind, and
        // one from the ship's first skill table. Equal values give MATCH, anything else MISMATCH.
        byte Nativelanguge = MgrGVFix.GetArrayShipSkillCityBonus().GetBonusType( (E_CULTURE_CITY_KIND) rBASE.TYPE, rSHIP.GetKind() );
        byte byKind = MgrGVFix.GetArrayShipSkillTableCityBonusType().GetCityBonusType( rSHIP.SKILL_TABLE_1 );
        if ( Nativelanguge == byKind )
        {
           return MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_PROPERTY_MATCH);
        }
		return	MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_PROPERTY_MISMATCH );
    }

    //-------------------------------------------------------------------------
    //  結果メッセージ作成
    //-------------------------------------------------------------------------
    protected void MakeResultMsg( S_RECV_BUILD_DATA rRecv )
    {
        //  特殊技能数.
        int nSkillNum = 0;
        bool bSpecial = false;
        // Counts nonzero skill IDs in the new ship's first three slots, so it must run after
        // SHIP_LIST has been reloaded from the build reply.
        S_INFO_SHIP rCountUp = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rResultUID );
        for (int i = 0; i < 3; i++)
        {
            if (rCountUp.SHIP_SKILL_ID[i] == 0)
            {
                continue;
            }
            // The special lookup stops once one special skill is found, but the count keeps going.
            if (!bSpecial)
            {
                bSpecial = MgrGVFix.GetArrayShipSkill().IsSpecialSkill(rCountUp.SHIP_SKILL_ID[i]);
            }
            // Example: skill IDs {5, 0, 9} with only 9 special give nSkillNum 2 and bSpecial true,
            // which selects PROPERTY2EX.
            ++nSkillNum;
        }
        //  メッセージ取得.
        string	strMidMsg = GetResultMsg( nSkillNum,bSpecial );

        //  fleet取得.
        int eGroupOrder =	MgrGVPlayer.FLEET.GetShipOrderByUID( m_rResultUID );
        string strFinMsg = "";
        // An order value of 4 or less selects SUCCESS_02, and anything higher selects SUCCESS.
        // Both messages take the entered name.
        if( eGroupOrder <= 4 )
        {
            strFinMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_SUCCESS_02, m_strName );
        }
        else
        {
            strFinMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_SUCCESS, m_strName );
        }

		// The success line comes first and the skill line second. When the talk ends,
		// CB_RESULT_TALK closes the dialog.
		List<string>	list = new List<string>();
		list.Add(		strFinMsg			);
		list.Add(		strMidMsg			);

        //  NPC会話を設定.
		m_rNPCTop.SetMessage( list );
        //  コールバック.
        m_rNPCTop.SetCallBack( CB_RESULT_TALK );
    }

    //-------------------------------------------------------------------------
    //  結果メッセージ作成
    //-------------------------------------------------------------------------
    protected string GetResultMsg( int nCount,bool bSpecial )
    {
        // This default covers any count without a case below, such as a count above 3, and a
        // special result with count 0.
        string strMidMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NOPROPERTY);
        if (bSpecial)
        {
            // Special and plain results use separate message sets for the same counts 1 to 3; only
            // the plain set has an explicit case 0.
            switch (nCount)
            {
                case 1: strMidMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PROPERTY1EX); break;
                case 2: strMidMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PROPERTY2EX); break;
                case 3: strMidMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PROPERTY3EX); break;
            }
        }
        else
        {
            switch (nCount)
            {
                case 0: strMidMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NOPROPERTY); break;
                case 1: strMidMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PROPERTY1); break;
                case 2: strMidMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PROPERTY2); break;
                case 3: strMidMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PROPERTY3); break;
            }
        }

        return strMidMsg;
    }

    //-------------------------------------------------------------------------
    //  建造可能
    //-------------------------------------------------------------------------
    protected void SetAbility()
    {
		//	Fixデータ.
		int	nFIX =		MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetFixID(m_nBluePrintUID);
		// Each missing piece of fixed data logs an error and falls back to NO_LIMITED, so missing
		// data does not block the build.
		S_FIX_BLUE_PRINT rBP = MgrGVFix.FindDataBluePrint( nFIX );
        if( rBP == null )
        {
            Debug.LogError( "No Fix BluePrint." );
            m_eAbility = E_BUILD_ABILITY.NO_LIMITED;
            return;
        }
		int							nSHIP =	rBP.SHIP_ID;
        S_FIX_ARRAY_SHIP_BUILD_LIMITED	rArr =	MgrGVFix.GetArrayShipBuildLimited();
        if( rArr == null )
        {
            Debug.LogError( "No Fix ShipBuildLimitedArray." );
            m_eAbility = E_BUILD_ABILITY.NO_LIMITED;
            return;
        }

        S_INFO_POINT_BASE rPOINT = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint( MgrGVPlayer.FLEET.POINT_ID );
		S_FIX_POINT_BASE rBASE = MgrGVFix.FindDataPointBase( rPOINT.POINT_ID );
        if( rBASE == null )
        {
            Debug.LogError( "No Fix PointBase." );
            m_eAbility = E_BUILD_ABILITY.NO_LIMITED;
            return;
        }

        //  戦艦の建造制限を検索
        S_FIX_SHIP_BUILD_LIMITED rLimit = rArr.FindByShipID( nSHIP );
        // A ship with no build limit entry has no restriction at all.
        if( rLimit == null )
        {
            m_eAbility = E_BUILD_ABILITY.NO_LIMITED;
            return;
        }

        //  国外の場合
        switch( rLimit.TYPE_ID )
        {
            // TYPE_ID chooses which property of the current point must be in the limit's value
            // list: 1 is the point base ID, 2 is the sea map ID and 3 is the culture. A point not
            // in the list gives UNABLE_CITY.
            case 1:
                {
                    if( !rLimit.IsContainValue( rBASE.ID ) )
                    {
                        m_eAbility = E_BUILD_ABILITY.UNABLE_CITY;
                        return;
                    }
                }
                break;
            case 2:
                {
                    if( !rLimit.IsContainValue( rBASE.SEAMAP_ID ) )
                    {
                        m_eAbility = E_BUILD_ABILITY.UNABLE_CITY;
                        return;
                    }
                }
                break;
            case 3:
                {
                    if( !rLimit.IsContainValue( rBASE.CULTURE ) )
                    {
                        m_eAbility = E_BUILD_ABILITY.UNABLE_CITY;
                        return;
                    }
                }
                break;
            // Any other TYPE_ID enables building at once and skips the level check below.
            default:
                {
                    m_eAbility = E_BUILD_ABILITY.ENABLE;
                    return;
                }
        }

        //  Lv不足による場合
        if( rPOINT.CITY_LV < rLimit.NEED_LV )
        {
            // Example: TYPE_ID 2, the point's sea map is listed, CITY_LV is 10 and NEED_LV is 12,
            // so 10 < 12 gives UNABLE_LV.
            m_eAbility = E_BUILD_ABILITY.UNABLE_LV;
            return;
        }

        //  建造可能
        m_eAbility = E_BUILD_ABILITY.ENABLE;
    }

    //-------------------------------------------------------------------------
    //  ウィンドウ関連処理
    //-------------------------------------------------------------------------
    protected bool FUNC_WND_NAME(int _type, object _param)
    {
        // Handles commands from the name input window. Returns true for the three handled types
        // and false otherwise.
        switch( _type )
        {
        case 0x17:
    		m_strName = _param.ToString();
            // An empty name sends nothing and leaves the name window open.
            if( m_strName == string.Empty )
            {
                return true;
            }

	        //	Ngword.
			S_SEND_NGWORD_CHECK_DATA	rNGW = new S_SEND_NGWORD_CHECK_DATA();
			rNGW.NAME =		m_strName;
			// The reply arrives in CB_NGWORD_CHECK_S, which opens the confirmation or the retry
			// dialog.
			MgrGVProtcol.Send( E_PROTO.NGWORD_CHECK,		rNGW );
            return true;

        case 0x18:
            // Type 0x18 rebuilds the name window, which removes any old copy first.
            MakeNameInput();
            return true;

        case 0x19:
            //  建造を抜ける操作.
            PostCommand( ID, 17, _param );
            // Type 0x19 forwards _param to this window's own command 17;
            // CB_INITIAL_TALK_BUILD_UNABLE also posts command 17.
            return true;

        }
        return false;
    }

    //-------------------------------------------------------------------------
    //  建造命令OK
    //-------------------------------------------------------------------------
    protected void CB_BUILD_SHIP_YES( object _param )
    {
		// The name window is closed before the request is sent; saying no or a rejected name
		// reopens it through MakeNameInput.
		MgrWnd.FindDestroy(ID_WND_NAME);

        //  造船を行うプロトコル送信.
		if( TBL_TUTORIAL.IsBuildTutorial() )
		{
			S_SEND_BUILD_TUTORIAL_DATA	rBD = new S_SEND_BUILD_TUTORIAL_DATA();
			rBD.BLUE_PRINT_ID =		m_nBluePrintUID;
			rBD.SHIP_NAME =			m_strName;
			MgrGVProtcol.Send( E_PROTO.BUILD_TUTORIAL, rBD );
		}
		else
		{
	        S_SEND_BUILD_DATA   rBD = new S_SEND_BUILD_DATA();
	        rBD.BLUE_PRINT_ID =   m_nBluePrintUID;
	        rBD.SHIP_NAME =     m_strName;
	        MgrGVProtcol.Send( E_PROTO.BUILD,     rBD );
		}
    }

    //-------------------------------------------------------------------------
    //  建造命令NO
    //-------------------------------------------------------------------------
    protected void CB_BUILD_SHIP_NO( object _param )
    {
    	// Declining the confirmation goes back to naming with a fresh name window.
    	MakeNameInput();
    }

    //-------------------------------------------------------------------------
    //  NGワードリトライ
    //-------------------------------------------------------------------------
    protected void FUNC_RESTART( object _param )
    {
    	// Retry from the rejected-name dialog, reached from both the NG word check and a failed
    	// build.
    	MakeNameInput();
    }

    //-------------------------------------------------------------------------
    //  名前入力完了
    //-------------------------------------------------------------------------
    protected void FUNC_CLICK_TO_CONTINUE()
    {
		// Posts the same command 0 with the new ship's UID as CB_RESULT_TALK does.
		PostCommand( ID, 0, m_rResultUID );
    }

    //-------------------------------------------------------------------------
    //  プロトコル送受信時のコールバック
    //-------------------------------------------------------------------------
    //  プロトコル受信(正常)時のコールバック
    protected bool CB_BUILD_S( E_PROTO _proto, object _param )
    {
		S_RECV_BUILD_DATA	rRecv = _param as S_RECV_BUILD_DATA;

		//	同期をとるもの.
		MgrGVPlayer.SHIP_LIST.Init(		rRecv.GET_SHIP() );
		MgrGVPlayer.FLEET.Init(			rRecv.GET_FLEET() );

		// EXP is read before STATUS.Init so that the difference is the gain; the level is also the
		// one from before the update. Example: 1200 before and 1350 in the reply notify a gain of
		// 150 starting from 1200.
		int	nLastEXP =	MgrGVPlayer.STATUS.EXP;
		int	nTestEXP =	rRecv.PLAYER_EXP;
		int	nLEVEL =	MgrGVPlayer.STATUS.LEVEL;
		GVWndExp.Notify( nLEVEL, nTestEXP - nLastEXP, nLastEXP );

		MgrGVPlayer.STATUS.Init(		rRecv.GET_PLAYER() );

        //  製造した船のUIDを確保しておく.
        m_rResultUID = new S_INFO_UID( rRecv.NEW_SHIP_UID );
        // m_rResultUID must be set and SHIP_LIST and FLEET reloaded first, because MakeResultMsg
        // looks up the new ship and its fleet order by that UID.
        MakeResultMsg( rRecv );

        if( rRecv.LV_UP_LEVEL != 0 )
        {
        	m_bLvUpFlag = true;
        }

        // A missing blueprint or a rank below 2 skips the animation. It calls FUNC_WND_PRODUCT
        // with 0x17 directly, taking the same finish path as when an animation ends.
        int fix = MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetFixID(m_nBluePrintUID);
        S_FIX_BLUE_PRINT pBp = MgrGVFix.FindDataBluePrint(fix);
        if (pBp == null)
        {
            FUNC_WND_PRODUCT( 0x17, null );
            return true;
        }
        int bpRank = pBp.RANK;
        if (bpRank < 2)
        {
            FUNC_WND_PRODUCT( 0x17, null );
            return true;
        }
        // The animation window uses ID_WND_SHIP_BUILD, so its commands arrive in FUNC_WND_PRODUCT.
        GVProductShipBuild.Emit( ID_WND_SHIP_BUILD, this, bpRank );

        return true;
    }

    //  NGワードチェックのコールバック.
    protected bool CB_NGWORD_CHECK_S( E_PROTO _proto, object _param )
    {
		S_RECV_NGWORD_CHECK_DATA	rRecv = _param as S_RECV_NGWORD_CHECK_DATA;

		// A positive RESULT accepts the name and opens the build confirmation; zero or less opens
		// the rejection dialog.
		if( rRecv.RESULT > 0 )
		{
			//  ブループリントから建造費などを取得し表示.
			int	nFIX =		MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetFixID(m_nBluePrintUID);
			S_FIX_BLUE_PRINT rBP = MgrGVFix.FindDataBluePrint( nFIX );
            if( rBP == null )
            {
                return true;
            }
			S_FIX_SHIP_BASE	rSHIP = MgrGVFix.FindDataShipBase( rBP.SHIP_ID );
            if( rSHIP == null )
            {
                return true;
            }

			//  文字列を作成.
			string	strMsg = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_YN, rSHIP.NAME, rBP.NEED_MATERIAL.ToString(), m_nBuildCost.ToString() );

			//	チュートリアルの場合は強制メッセージ.
			if( TBL_TUTORIAL.IsBuildTutorial() )
			{
				// In the build tutorial, a fixed cost message replaces the normal one, which shows
				// the ship name, material and cost.
				strMsg =	MgrGVFix.GetMes( E_SYS_MES.General_MSG_TUTOBUILD_COST );
			}
			//  Yes,Noを表示.
			GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES,
	                                            strMsg,
	                                            DefsCol.UI ),
	                            CB_BUILD_SHIP_YES,
	                            CB_BUILD_SHIP_NO,
	                            false, true );
		}
		else
		{
			// The limit 6 is passed into the rejection message as text. Confirming it calls
			// FUNC_RESTART, which reopens the name input.
			byte	byMax = 6;
			//	6文字で指定.
            string strMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NAME_NG, byMax.ToString());

			WndParamYesNo	rParam =	new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI, null );
			GVWndYesNo.Create(	rParam, FUNC_RESTART, null,
								false, true );
		}
		return true;
    }

    //  プロトコル受信(異常)時のコールバック
    protected bool CB_BUILD_F( E_PROTO _proto, object _param )
    {
		S_RECV_BUILD_DATA	rRecv = _param as S_RECV_BUILD_DATA;

		// Result code 12 shows the same name rejection dialog as the NG word check and counts as
		// handled. Any other failure returns false.
		if( rRecv.PROTO_RESULT == 12 )
		{
			byte	byMax = 6;
			//	6文字で指定.
            string strMsg = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NAME_NG, byMax.ToString());

			WndParamYesNo	rParam =	new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI, null );
			GVWndYesNo.Create(	rParam, FUNC_RESTART, null,
								false, true );
			return true;
		}
		return	false;
    }
    
    //  チュートリアル建造プロトコル受信時のコールバック
    protected bool CB_BUILD_TUTORIAL_S( E_PROTO _proto, object _param )
    {
		string	strLastJSON =		MgrGVProtcol.Inst.LAST_JSON;
		// The reply is rebuilt from the last raw JSON with LitJson instead of being taken from
		// _param.
		S_RECV_BUILD_DATA	rRecv = LitJson.JsonMapper.ToObject<S_RECV_BUILD_DATA>(strLastJSON);

		// Only the tutorial reply also reloads the quest list.
		MgrGVPlayer.QUEST_LIST.Init(	rRecv.GET_QUEST(), false );

		//	同期をとるもの.
		MgrGVPlayer.SHIP_LIST.Init(		rRecv.GET_SHIP() );
		MgrGVPlayer.FLEET.Init(			rRecv.GET_FLEET() );

		int	nLastEXP =	MgrGVPlayer.STATUS.EXP;
		int	nLastLV =	MgrGVPlayer.STATUS.LEVEL;

		// Here the gain is taken after STATUS.Init, as the server's new EXP minus the EXP held
		// before it.
		int	nTestEXP =	0;
		MgrGVPlayer.STATUS.Init(		rRecv.GET_PLAYER() );
		nTestEXP =	MgrGVPlayer.STATUS.EXP;
		
        //  製造した船のUIDを確保しておく.
        m_rResultUID = new S_INFO_UID( rRecv.NEW_SHIP_UID );
        MakeResultMsg( rRecv );

		// The level passed to the experience notice is the level before the server's player data
		// was applied, the level the gain starts from.
		int	nLEVEL =	nLastLV;
		GVWndExp.Notify( nLEVEL, nTestEXP - nLastEXP, nLastEXP );

        if( rRecv.LV_UP_LEVEL != 0 )
        {
        	m_bLvUpFlag = true;
        }

        int fix = MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetFixID(m_nBluePrintUID);
        S_FIX_BLUE_PRINT pBp = MgrGVFix.FindDataBluePrint(fix);
        if (pBp == null)
        {
            FUNC_WND_PRODUCT( 0x17, null );
            return true;
        }
        int bpRank = pBp.RANK;
        if (bpRank < 2)
        {
            FUNC_WND_PRODUCT( 0x17, null );
            return true;
        }
        GVProductShipBuild.Emit( ID_WND_SHIP_BUILD, this, bpRank );

        return true;
    }

    //  演出関係のWindow処理.
    protected bool FUNC_WND_PRODUCT( int _type, object _param )
    {
        //  終わり.
        if( _type == 0x17 )
        {
	        // Reached from the animation window or from the direct calls in the build callbacks.
	        MgrWnd.FindDestroy(ID_WND_SHIP_BUILD);

	        // A pending level up plays its effect and clears the flag. Otherwise the quest clear
	        // chat is called. The status display is refreshed in both cases.
	        if( m_bLvUpFlag )
	        {
		        m_bLvUpFlag = false;
	        	GVProductLevelUp.Emit( this );
	        }
	        else
	        {
				//チュートリアル.
				MgrGVChat.Inst.CallQuestClearChat();
	        }
	        GVWndPlayerStatus.NotifyUpdate();
            return true;
        }
        return false;
    }

    //-------------------------------------------------------------------------
    //  初期メッセージ作成
    //-------------------------------------------------------------------------
    protected void CB_INITIAL_TALK()
    {
		// When the buildable talk ends, the dialog moves on to naming.
		MakeNameInput();
    }

    //-------------------------------------------------------------------------
    //  初期メッセージ作成
    //-------------------------------------------------------------------------
    protected void CB_INITIAL_TALK_BUILD_UNABLE()
    {
		// No build took place, so m_rResultUID still holds its initial value of 0 when command 17
		// is posted.
		PostCommand( ID, 17, m_rResultUID );
    }

    //-------------------------------------------------------------------------
    //  初期メッセージ作成
    //-------------------------------------------------------------------------
    protected void CB_RESULT_TALK()
    {
		// Ends the dialog by passing the UID of the newly built ship with command 0.
		PostCommand( ID, 0, m_rResultUID );
    }
}

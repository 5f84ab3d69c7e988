/*
 * Shows the player's level rewards from S_RECV_LEVEL_REWARD_READY_DATA passed as the window param,
 * one row per reward, padded to NUM_SUBJECT rows. Each row is marked RECVED when its received flag
 * is above 0, ENABLE when the player level reaches its required level, and DISABLE otherwise. A
 * close button posts E_COM.CLOSE to the owner. The LEVEL_REWARD_RECV callbacks refresh the
 * received flags and player status, rebuild the list and show a confirmation dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//====================================================================
//====================================================================
public class GVWndLevelReward : WndBase
{
    private const int X_LIST = 34;
    private const int Y_LIST = 85;
    private const int EXP_X = 50;
    private const int EXP_Y1 = 377;
	private const int TITLE_X = 50;
	private const int TITLE_Y = 50;
	private const int NUM_SUBJECT = 2;
	
    public enum E_COM
    {
    	/** Invalid(22) */
        INVALID = 22,
		/** Close(23) */
        CLOSE,
    }

    private int ID_CHILD_SUBJECT_LIST = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	
    /// プレイヤーレベル.
    private int PlayerLevel;
    /// <summary>
    /// Required level and received flag for each reward row, indexed in step with each other; they
    /// come from the ready data, and the flags also from each receive reply.
    /// </summary>
    private int[] m_arrRecvLevel = null;
    private int[]  m_arrReceipt  = null;						// 受け取り状態.
    private S_UT_LEVEL_REWARD m_rReward;						// レベル報酬.
    
    // Use this for initialization
	public GVWndLevelReward()
	{
		
	}
	
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }
    
	public override void OnCreate()
	{
	    S_RECV_LEVEL_REWARD_READY_DATA rParam = GetParam<S_RECV_LEVEL_REWARD_READY_DATA>();
		
	    // Without ready data only the base window is created, with no list, labels, close button
	    // or callbacks.
	    if(rParam == null)
	    {
			base.OnCreate();
			return;
	    }
	    
		int nRewardNum = rParam.REWARD_NUM; 
  		m_arrReceipt = new int[nRewardNum * 2];
	   	m_arrRecvLevel = new int[nRewardNum * 2];
	   	
		m_arrReceipt.Initialize();
		m_arrReceipt = rParam.LEVEL_REWARD_RECV_FLAG;
		
		m_arrRecvLevel = rParam.RECV_LEVEL;
		m_rReward = rParam.GET_LEVEL_REWARD();
		
        // プレイヤーレベル取得.
	    PlayerLevel = MgrGVPlayer.STATUS.LEVEL;
	
	    MakeContents();	
		// ラベル.
        // プレゼントボックスに入ったよ.
		string strLbl = MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_LEVEL_REACH_REWARD );
		MgrWnd.CreateLbl( new InfoWndLbl( strLbl, DefsCol.UI,TITLE_X,TITLE_Y,MgrSystem.FS_W16, this ));
		
		// 「プレゼントボックスからガシャチケとかを受け取ってね」.
		string strLbl2 = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LINKNOTICE_1 );
		MgrWnd.CreateLbl( new InfoWndLbl( strLbl2, DefsCol.UI, EXP_X, EXP_Y1, MgrSystem.FS_W16 , this ));
		                    
        // 閉じるボタン.
        InfoWnd WndClose = new InfoWnd( ID_BTN_CLOSE, CalcWidth() - 86, -49, 0, 0 , this);
        GVWPComBtn PartsCloseBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR , MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_RETURN_HOME));
        PartsCloseBtn.SetSize(142, 50);		// モーダルよりサイズ小さめ.
        WndClose.PARAM = PartsCloseBtn;
        GVWndComBtn.CreateFunc( WndClose );
       
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
        
        // プロトコールにコールバックを登録.
        MgrGVProtcol.RegCallBack( E_PROTO.LEVEL_REWARD_RECV, CB_RECV_REWARD_S , CB_RECV_REWARD_F);
		
        base.OnCreate();
	}
	
    public override void Rebuild(){
		MakeContents();	
    	base.Rebuild();
    }
	// ウィンドウの大きさ計算.
	public static int CalcWidth()
	{
	    return 810+16;		
	}
	
	// ウィンドウの大きさ計算.
	public static int CalcHeight()
	{            
	    return 430;
	}
	
    // リストの作成
	public void MakeContents(S_RECV_LEVEL_REWARD_READY_DATA rParam = null )
	{
	    // Whatever argument is passed, the ready data is read again from the window param, so the
	    // row count follows REWARD_NUM.
	    rParam = GetParam<S_RECV_LEVEL_REWARD_READY_DATA>();
	    
	    // レベル報酬の数.
	    int nRewardNum = rParam.REWARD_NUM;   
		MgrWnd.FindDestroy( ID_CHILD_SUBJECT_LIST );
		
	    // 受け取ったよ.
		int n = 1;
		
   		List<GVSPItemLevelReward> ListItem = new List<GVSPItemLevelReward>();
	    
	    for(int i=0; i<nRewardNum; i++){
	    	GVSPItemLevelReward.E_STATE eAchState = GVSPItemLevelReward.E_STATE.DISABLE;
   			
   			int recvLevel = 0;
   			int isReceipt = 0;
   			
   			int[] GetType 	= null;
   			int[] ItemId 	= null;
   			int[] ItemNum 	= null;
   			
			// Each row gets room for nRewardNum * 2 items. For example, with 1 reward there are 2 slots,
			// so m_rReward must hold no more items than that.
			GetType = new int[nRewardNum*2];
			GetType.Initialize();
			ItemId = new int[nRewardNum*2];
			ItemId.Initialize();
			ItemNum = new int[nRewardNum*2];
			ItemNum.Initialize();

			// 受け取るレベル報酬のレベルを取得.
			recvLevel = m_arrRecvLevel[i];
			isReceipt = m_arrReceipt[i];

			// 受け取ったフラグ.
			if( isReceipt > 0 )
				eAchState = GVSPItemLevelReward.E_STATE.RECVED;
			else if( PlayerLevel >= m_arrRecvLevel[i] )
				// まだ獲得できる.
				eAchState = GVSPItemLevelReward.E_STATE.ENABLE;

			// Every row copies the whole m_rReward item list from slot 0, so all rows carry the
			// same items; without reward data the arrays stay zero.
			int j=0, k=0;
	        for( ;m_rReward != null && j<m_rReward.ITEM_ID.GetLength(0); j++)
	        {
        		GetType[k] = m_rReward.TYPE[j];
            	ItemId[k]  = m_rReward.ITEM_ID[j];
            	ItemNum[k] = m_rReward.NUM[j];
            	k++;
         	}
   			
   			// n starts at 1 and is incremented per row, so row i receives i + 1.
   			ListItem.Add( new GVSPItemLevelReward( 
					i, PlayerLevel, m_arrRecvLevel, GetType, ItemId, ItemNum, n++, eAchState));
	    }

		// contentsが足りない場合は、NoneItemで補完する.
		for ( int i = ListItem.Count ; i < NUM_SUBJECT ; i++ )
		{
			GVSPItemLevelReward SprItem = new GVSPItemLevelReward(0);
			SprItem.SetEnable( false );
			ListItem.Add( SprItem );
		}
		  
	    // リストの作成
	    MgrWnd.CreateWindow<GVChildListLevelReward>( new InfoWnd(
	    ID_CHILD_SUBJECT_LIST, X_LIST, Y_LIST, GVChildListLevelReward.CalcWidth(), 
	    GVChildListLevelReward.CalcHeight(NUM_SUBJECT),this ) { PARAM = new GVSPListLevelReward( 
	    NUM_SUBJECT, ListItem.Count, ListItem )});
    }
    
	/*==============================================
	「閉じるボタン(FUNC_BTN_CLOSE)」.
	command call [23]
	=============================================*/
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        // A button press is forwarded to the owner as E_COM.CLOSE (23) with the same param.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            PostCommand(ID, (int)E_COM.CLOSE, _param);
            return true;
        }
        return false;
    }
	
    protected bool CB_RECV_REWARD_S(E_PROTO _proto , object _param )
    {
    	// The new received flags replace the local array and are copied into player status before
    	// the list is rebuilt, so received rows show as RECVED.
    	S_RECV_LEVEL_REWARD_RECV_DATA packet = _param as S_RECV_LEVEL_REWARD_RECV_DATA;
    	
    	m_arrReceipt.Initialize();
    	m_arrReceipt = packet.LEVEL_REWARD_RECV_FLAG;
    		
    	MgrGVPlayer.STATUS.SetLevelRewardRecvFlag( m_arrReceipt );
	    MgrGVPlayer.STATUS.Init( packet.GET_PLAYER());
        // アイテム収得中のダイアログを更新.
        GVWndPlayerStatus.NotifyUpdate();
	    
		// リストの更新.
    	MakeContents();
      	
      	string strMes = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_SENDMES_ONLY );
 
		GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ) , FUNC_IDLE , null , false, true); 
       
        return true;
    }
	
    protected bool CB_RECV_REWARD_F(E_PROTO _proto , object _param )
    {   	
    	S_RECV_LEVEL_REWARD_RECV_DATA packet = _param as S_RECV_LEVEL_REWARD_RECV_DATA;
    	
    	// The list is rebuilt and a message shown only when PROTO_RESULT is non-zero; the close
    	// command is posted in every case.
    	if (packet.PROTO_RESULT != 0) 
    	{
			// リストの更新.
    		MakeContents();
    		string strMes = MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_EXTBOX_2);
			GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,strMes, DefsCol.UI ) , FUNC_IDLE , null , false, true); 
  		}
	    
      	// 閉じる前の準備.
      	PostCommand(ID, (int)E_COM.CLOSE, _param);
 
        return true;
    }

    // OK.
    protected void FUNC_IDLE(object _param)
    { 
    }
}

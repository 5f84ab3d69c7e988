/*
 * Builds the display values for one list item that shows a present or a reward. One constructor
 * copies a present record and turns its sender and reason into message text straight away. Another
 * takes a reward record, a list ID and a usage flag, and also works out a percentage from the
 * probability. The third makes an empty item from an ID alone. After construction only the gained
 * state and the premium card ID can change, through GAIN and SetPremiumCardID; every other value
 * is read-only.
 */
using UnityEngine;

/// <summary>
/// プレゼントのパラメータ
/// </summary>
public class GVSPItemPresent : SelParamItemBase
{
	/// <summary>
	/// PRESENT is value 0, so items made by the present-record or ID-only constructors, which never
	/// set the flag, report PRESENT.
	/// </summary>
	public enum E_FLAG
	{
		PRESENT,		// プレゼント用
		TOOL_REWARD,	// ツール報酬用
		PREMIUM_REWARD,	// プレミアムサービス報酬用
		MATCH_REWARD,	// 対戦報酬用
	}
	
	/// <summary> 除外フラグ </summary>
	private E_FLAG		m_eFlag = 0;

	// プレゼントデータ
	
	/// <summary> 数量 </summary>
	private int m_nNum;
	
	/// <summary> 種類 </summary>
	private E_REWARD_TYPE m_eType;
	
	/// <summary> 詳細ID </summary>
	private int m_nDetailID;

	/// <summary> 送った人 </summary>
	private string m_strSender = string.Empty;
	
	/// <summary> 送った日付 </summary>
	private string m_strSendDate = string.Empty;
	
	/// <summary> 説明ID ※リソースのIDは略 </summary>
	private ushort m_nExplainID;
	
	/// <summary> プレゼント理由 </summary>
	private E_PRESENT_REASON m_eReason;
	
	/// <summary> プレゼント理由 表示用 </summary>
	private string m_strReason = string.Empty;
	
	
	/// <summary> 削除フラグ </summary>
	private byte		m_DeletionFlag;
	
	/// <summary> 当選確率 </summary>
	private int			m_nProb;
	
	/// <summary> 当選確率 Per100 </summary>
	private float		m_fProb;

    /// <summary> プレミアムカードのID </summary>
    private int			m_nPremiumCardID;

	/// <summary>獲得済チェック</summary>
	private bool		m_bGain = false;
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemPresent( S_INFO_PRESENT _rData  ) : base( _rData.ID )
	{
		// The base item takes the present record's ID and the other fields are copied straight
		// from the record, while the probability and the premium card ID stay 0.
		m_nNum			= _rData.NUM;
		m_eType			= _rData.TYPE;
		m_nDetailID		= _rData.DETAIL_ID;
		m_strSendDate	= _rData.DATE;
		m_nExplainID	= _rData.EXPLAIN_ID;
		m_eReason		= _rData.REASON;
		// Sender and reason text are looked up once here and stored, so SENDER and REASON_STR
		// return these cached strings and never look them up again.
		m_strSender		= GetSenderName( _rData.SENDER_KIND, _rData.SENDER );
		m_strReason		= GetSendReason( _rData.REASON );
		m_DeletionFlag 	= _rData.DELETE_FLAG;

		// The inherited check flag is cleared by every constructor, so each new item starts
		// unchecked.
		m_bCheck		= false;
	}
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemPresent( S_INFO_REWARD _rData, int nID, E_FLAG eFlag = 0 ) : base(nID)
	{
		// When the caller leaves out eFlag it is 0, which is PRESENT.
		m_eFlag			= eFlag;
		m_nNum			= _rData.NUM;
		// The reward record's TYPE is cast to E_REWARD_TYPE and its ID becomes the detail ID; the
		// list item's own ID comes from nID instead.
		m_eType			= ( E_REWARD_TYPE )_rData.TYPE;
		m_nDetailID		= _rData.ID;
		m_strSendDate	= string.Empty;
		// A reward has no sender, date, explanation or reason, so these are blanked and
		// GetSendReason is not called, which also means no error is logged for the INVALID reason.
		m_nExplainID	= 0;
		m_eReason		= E_PRESENT_REASON.INVALID;
		m_strSender		= string.Empty;
		m_strReason		= string.Empty;
		m_bCheck		= false;
		m_nProb 		= _rData.PROB;
		// Worked example: PROB 1234 gives 100 * 1234 / 10000 = 12.34, and PROB 10000 gives 100.
		// The leading 100f makes the arithmetic float, so the result is not cut to an integer.
		m_fProb 		= 100f * m_nProb / 10000f;	// 当選確率は小数2桁
	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemPresent( int nID ) : base(nID)
	{
		// Empty placeholder: every display field is zero, INVALID or empty, and no message lookup
		// happens.
		m_nNum			= 0;
		m_eType			= E_REWARD_TYPE.INVALID;
		m_nDetailID		= 0;
		m_strSendDate	= string.Empty;
		m_nExplainID	= 0;
		m_eReason		= E_PRESENT_REASON.INVALID;
		m_strSender		= string.Empty;
		m_strReason		= string.Empty;
		m_bCheck		= false;
	}

	/// <summary>プロパティ( 除外フラグ )</summary>
	public E_FLAG FLAG
	{
		// Only the reward-record constructor can set this value.
		get{ return m_eFlag; }
	}

	/// <summary> プロパティ( 数量 )</summary>
	public int NUM
	{
		get{ return m_nNum; }
	}

	/// <summary> プロパティ( 種類 )</summary>
	public E_REWARD_TYPE TYPE
	{
		get{ return m_eType; }
	}

	/// <summary> プロパティ( 詳細ID )</summary>
	public int DETAIL_ID
	{
		get{ return m_nDetailID; }
	}
	
	/// <summary> プロパティ( 送った人 )</summary>
	public string SENDER
	{
		get{ return m_strSender; }
	}
	
	/// <summary> プロパティ( 送った日付 )</summary>
	public string DATE
	{
		get{ return m_strSendDate; }
	}

	/// <summary> プロパティ( 説明ID )</summary>
	public ushort EXPLAIN_ID
	{
		get{ return m_nExplainID; }
	}
	
	/// <summary> プロパティ( プレゼント理由 )</summary>
	public E_PRESENT_REASON REASON
	{
		get{ return m_eReason; }
	}

	/// <summary> プロパティ( プレゼント理由 表示用)</summary>
	public string REASON_STR
	{
		get{ return m_strReason; }
	}

	/// <summary>
	/// プロパティ( 削除フラグ )
	/// </summary>
	public byte DELETE_FLAG
	{
		get{ return m_DeletionFlag; }
	}

	/// <summary>
	/// プロパティ( 当選確率 )
	/// </summary>
	public int PROB
	{
		// Raw probability value, which is 0 for items not built from a reward record.
		get{ return m_nProb; }
	}

	/// <summary>
	/// プロパティ( 当選確率 Per100 )
	/// </summary>
	public float PROB_PER100
	{
		// Also 0 unless the item was built from a reward record.
		get { return m_fProb; }
	}

    /// <summary>
    /// プロパティ( プレミアムカードID )
    /// </summary>
    public int PREMIUM_CARD_ID
    {
        // Stays 0 until SetPremiumCardID is called, because no constructor sets it.
        get { return m_nPremiumCardID; }
    }

    /// <summary>
    /// プロパティ( 獲得済み )
	/// </summary>
	/// <remarks>プレゼント獲得済み状態を管理する</remarks>
	public bool GAIN
	{
		get { return m_bGain; }
		// Can be set after construction so a caller can mark the item as gained.
		set { m_bGain = value; }
	}

    public void SetPremiumCardID(int nCardID)
    {
        m_nPremiumCardID = nCardID;
    }
	////////////////////////////////////////////////
	/// <summary>送った人の文字列を取得する</summary>
	/// <param name="_eKind">送った人の種類</param>
	/// <param name="_rUID">送った人のID</param>
	/// <returns>送った人の文字列</returns>
	protected string GetSenderName( E_PRESENT_SENDER_KIND _eKind, S_INFO_UID _rUID )
	{
		// Maps the sender kind to a message, and only three kinds are recognised.
		switch( _eKind ){
		case E_PRESENT_SENDER_KIND.PUBLISHER:		// 出版社
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_SENDER_001 );
		case E_PRESENT_SENDER_KIND.LOT_SP:			// LotSP
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_SENDER_002 );
		case E_PRESENT_SENDER_KIND.OTHER_PLAYER:	// 他プレイヤー
			// For another player, the numeric ID from the UID is passed as the message argument.
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_SENDER_003, _rUID.ID.ToString());
		}
		// Any other kind gives an empty sender and logs nothing, unlike an unknown reason in
		// GetSendReason.
		return string.Empty;
	}
	
	////////////////////////////////////////////////
	/// <summary>プレゼント理由の文字列を取得する</summary>
	/// <param name="_eKind">プレゼント理由</param>
	/// <returns>プレゼント理由の文字列</returns>
	protected string GetSendReason( E_PRESENT_REASON _eKind )
	{
		// Maps each reason to a message key. The message numbers do not follow the order of the
		// cases, so check the key itself when editing a case.
		switch( _eKind ){
		case E_PRESENT_REASON.LOGIN_BONUS:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_001 );
		case E_PRESENT_REASON.LIMITED_BONUS:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_002 );
		case E_PRESENT_REASON.TROUBLE_REPARATION:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_003 );
		case E_PRESENT_REASON.ANNIVERSARY:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_004 );
		case E_PRESENT_REASON.COME_BACK_BONUS:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_005 );
		case E_PRESENT_REASON.MIGRATE_BENEFIT:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_006 );
		case E_PRESENT_REASON.SIRIAL_BENEFIT:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_007 );
		case E_PRESENT_REASON.EVENT_REWARD:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_008 );
		case E_PRESENT_REASON.QUEST_CLEAR:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_009 );
		case E_PRESENT_REASON.GET_ON_VOYAGE:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_010 );
		case E_PRESENT_REASON.GET_ON_DIG:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_011 );
		case E_PRESENT_REASON.CAMPAIGN_BONUS:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_012 );
		case E_PRESENT_REASON.FROM_TEAM:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_014 );
		case E_PRESENT_REASON.THANKS_FROM_TEAM:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_015 );
		case E_PRESENT_REASON.APOLOGY_FROM_TEAM:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_016 );
		case E_PRESENT_REASON.PRESENT_FROM_TEAM:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_017 );
		case E_PRESENT_REASON.LOT_SP_OFFICER:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_030 );
		case E_PRESENT_REASON.LOT_SP_PARTS:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_031 );
		case E_PRESENT_REASON.PORTRANO_REWARD:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_032 );
		case E_PRESENT_REASON.PACK:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_033 );
		case E_PRESENT_REASON.PLAYER_PRESENT:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_050 );
		case E_PRESENT_REASON.COLLECT_BONUS:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_053 );
		case E_PRESENT_REASON.CAMPAIGN:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_054 );
		case E_PRESENT_REASON.BETA_TEST_REWARD:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_055 );
		case E_PRESENT_REASON.MATCH_SCORE:							// スコア報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_056 );
		case E_PRESENT_REASON.WEEKLY_MATCH_RANKING:					// 対戦 週間ランキング報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_057 );
		case E_PRESENT_REASON.WEEKLY_BTL_RANKING:					// 戦 週間ランキング報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_058 );
		case E_PRESENT_REASON.WEEKLY_TRADE_RANKING:					// 貿　週間ランキング報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_059 );
		case E_PRESENT_REASON.WEEKLY_HELP_RANKING:					// 救　週間ランキング報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_060 );
		case E_PRESENT_REASON.ANECDOTE_REWARD:						// 逸話報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_061 );
		case E_PRESENT_REASON.EVENT_DAILY_REWARD:					// イベント報酬
			// This case uses message 013 even though it sits among cases with higher numbers.
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_013 );
		case E_PRESENT_REASON.GUILD_WEEKLY_REWARD:					// ギルド週間報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_062 );
		case E_PRESENT_REASON.ASTRAL_LOT_REWARD:					// トラベルガチャ・プレミアム報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_063 );
		case E_PRESENT_REASON.PREMIUM_SERVICE:						// プレミアムサービス報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_064 );
		// Both point mall reasons fall through to one shared message.
		case E_PRESENT_REASON.POINT_MALL_MILEAGE:					// ポイントモール マイレージ報酬
		case E_PRESENT_REASON.POINT_MALL_SALVAGE:					// ポイントモール サルベージ報酬
			return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_POINTMALL_10 );
		case E_PRESENT_REASON.DAILY_STAMP:							// デイリースタンプ報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_090 );
		case E_PRESENT_REASON.INVITE_REWARD:						// 招待
			return MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_INVITE_PRESENTBOX );
		case E_PRESENT_REASON.VIP_REWARD:							// VIP報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_061_OVERSEAS );
		case E_PRESENT_REASON.ANTIMACRO_REWARD:						// 反マクロ報酬
			return MgrGVFix.GetMes( E_SYS_MES.Others_MSG_PBOX_REASON_ANTIMARCO );
		// The jewel and trade reasons are listed so they return empty text without reaching the
		// error log below.
		case E_PRESENT_REASON.KAKIN_JEWEL_REWARD:					// 課金ジュエルからの報酬
			return string.Empty;
		case E_PRESENT_REASON.TRADE_ITEM:							// トレード
			return string.Empty;
		case E_PRESENT_REASON.LEVEL_REWARD:							// レベル報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_065_OVERSEAS );
		case E_PRESENT_REASON.FIRST_CHARGE_BONUS:					// はじめて課金で得られるボーナス
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_066_OVERSEAS );
		case E_PRESENT_REASON.JEWEL_CONSUME_REWARD:					// ジュエル消費ボーナス
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_067_OVERSEAS );
		case E_PRESENT_REASON.BEGINNER_CHALLENGE_REWARD:			// 初心者チャレンジ
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_BEGINNER_CHALLENGE_GIFTBOX_01_OVERSEAS );
		case E_PRESENT_REASON.BEGINNER_CHALLENGE_SPECAIL_REWARD:	// 初心者チャレンジ 特別報酬
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_BEGINNER_CHALLENGE_GIFTBOX_02_OVERSEAS );
		case E_PRESENT_REASON.COMPETITION_REWARD:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_068_COMPETITION );
		case E_PRESENT_REASON.SALVAGE:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_100 );
		case E_PRESENT_REASON.FISHING:
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_REASON_96 );
		case E_PRESENT_REASON.VERSION_UPDATE_REWARD:	// バージョンアップで報酬を配る用
			return MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_VERSION_UPDATE_GIFTBOX_OVERSEAS );
		}

		// Reached for any reason not listed, including INVALID. The numeric value is logged and an
		// empty string is returned.
		Debug.LogError( "invalid present reason : " + (int)_eKind );
		return string.Empty;
	}
}

/*
 * Holds one reward or present line for lists such as item packs, presents and rank rewards, with
 * the list kind given by E_FLAG. The reward constructor copies the count, type and ID from an
 * S_INFO_REWARD and resets the sender, date, reason and probability fields. The ID-only
 * constructor builds an entry with an INVALID type and no count. Among these members, only GAIN
 * has a setter.
 */
using UnityEngine;

/// <summary>
/// アイテムボックス詳細情報アイテム
/// </summary>
public class GVSPItemItemPackDetail : SelParamItemBase {
	//変数
	private E_FLAG m_eFlag = E_FLAG.PRESENT;

	private int m_nNum = 0;			//個数
	private int m_nProb = 0;
	private float m_fProb = 0;
	private E_REWARD_TYPE m_eType;	//種類
	private int m_nDetailID = 0;	//詳細

	private string m_strSender = string.Empty;			//送り元
	private string m_strSendDate = string.Empty;		//日付
	private ushort m_nExplainID = 0;					//説明文
	private E_PRESENT_REASON m_eReason = 0;				//理由
	private string m_strReason = string.Empty;			//理由
	private byte m_DeletionFlag = 0;					//親愛度増減フラグ
	private bool m_bGain = false;
	private int m_nPremiumCardID = 0;

	//関数
	public GVSPItemItemPackDetail( S_INFO_REWARD _rData, int nID, E_FLAG eFlag = 0 )
	: base( nID ){
		// The field initializer is PRESENT, but this constructor's default argument is 0, which is
		// ITEMPACK. So a call without a flag gives ITEMPACK, while the ID-only constructor keeps
		// PRESENT.
		m_eFlag = eFlag;
		//値セット
		m_nNum = _rData.NUM;
		// The raw reward type is cast straight to E_REWARD_TYPE; a number with no matching member
		// is kept as that number.
		m_eType = ( E_REWARD_TYPE ) _rData.TYPE;
		m_nDetailID = _rData.ID;
		//初期化
		m_strSendDate = string.Empty;
		m_nExplainID = 0;
		m_eReason = E_PRESENT_REASON.INVALID;
		m_strSender = string.Empty;
		m_strReason = string.Empty;
		m_bCheck = false;
		m_nProb = 0;
		m_fProb = 0;
	}

	/// <summary>
	/// Builds an empty entry: the type is INVALID, the count and detail ID are zero, and the flag
	/// is left at its PRESENT initializer.
	/// </summary>
	public GVSPItemItemPackDetail( int nID )
	: base( nID ){
		//値セット
		m_nNum = 0;
		m_eType = E_REWARD_TYPE.INVALID;
		m_nDetailID = 0;
		//初期化
		m_strSendDate = string.Empty;
		m_nExplainID = 0;
		m_eReason = E_PRESENT_REASON.INVALID;
		m_strSender = string.Empty;
		m_strReason = string.Empty;
		m_bCheck = false;
	}

	public E_FLAG FLAG{
		get{ return m_eFlag; }
	}

	public int NUM{
		get{ return m_nNum; }
	}

	public E_REWARD_TYPE TYPE{
		get{ return m_eType; }
	}

	public int DETAIL_ID{
		get{ return m_nDetailID; }
	}

	public string SENDER{
		get{ return m_strSender; }
	}

	public string DATE{
		get{ return m_strSendDate; }
	}

	public ushort EXPLAIN_ID{
		get{ return m_nExplainID; }
	}

	public E_PRESENT_REASON REASON{
		get{ return m_eReason; }
	}

	public string REASON_STR{
		get{ return m_strReason; }
	}

	public byte DELETE_FLAG{
		get{ return m_DeletionFlag; }
	}

	public int PROB{
		get{ return m_nProb; }
	}

	public float PROB_PER100{
		get{ return m_fProb; }
	}

	public int PREMIUM_CARD_ID{
		get{ return m_nPremiumCardID; }
	}

	public bool GAIN{
		get{ return m_bGain; }
		set{ m_bGain = value; }
	}

	public enum E_FLAG{
		ITEMPACK = 0,	//アイテムパック
		PRESENT = 1,	//プレゼント
		TOOL_REWARD = 2, //工具送り報酬
		PREMIUM_REWARD = 3,  // プレミアムリワード
		MATCH_REWARD = 4,  // ランク報酬
	}
}

/*
	初心者補助 公開クエスト用
*/
public class GVSPItemExcursionReward : SelParamItemBase
{
	/// <summary>
	/// New entries start DISABLE; the constructor fixes the state, and it has no setter.
	/// </summary>
	public enum E_STATE
	{
		DISABLE,								// 指定ステージクリア未達
		ENABLE,									// 報酬ボタン　押せる状態
		RECVED,									// 報酬受領済み
	}

	private int m_nRewardID = 0;
	private int m_nIndex = 0;
	private E_STATE m_eState = E_STATE.DISABLE;
	private byte m_nClearNum = 0;
	private string m_strSubjectName = string.Empty;


	// コンストラクタ
	public GVSPItemExcursionReward( int nID ) : base( nID )
	{
	}

	// コンストラクタ
	public GVSPItemExcursionReward( int nID, string strName, int nRewardID, int nIndex, E_STATE eState, byte nClearNum ) : base( nID )
	{
		m_strSubjectName = strName;
		m_nRewardID = nRewardID;
		m_nIndex = nIndex;
		m_eState = eState;
		// nClearNum is a byte, so it holds only values 0 to 255.
		m_nClearNum = nClearNum;
	}
		

	public int REWARD_ID { get{ return m_nRewardID; } }
	public string SUBJECT_NAME { get{ return m_strSubjectName; } }
	public int INDEX { get{ return m_nIndex; } }
	public E_STATE STATE { get{ return m_eState; } }
	public byte CLEARNUM { get{ return m_nClearNum; } }

}

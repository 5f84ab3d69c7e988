using UnityEngine;

/// <summary>
/// マッチング関連：対人戦ランキングセルアイテム
/// </summary>
public class GVSPItemMatchRanking : SelParamItemBase
{
	//変数
	protected string m_strName = string.Empty;				//名前
	protected int m_nRank = 0;								//順位
	protected int m_nRating = 0;							//レート
	protected int m_nLv = 0;								//プレイヤーのレベル
	protected int m_nTargetID = 0;							//TargetPlayerのID
	protected int m_nWorldID = 0;							//ワールドID
	/// <summary>
	/// The mode defaults to RANKING_CLOSE in the constructor; the type and world are set only by
	/// their setters.
	/// </summary>
	protected GVCPMatchRankingList.E_MODE m_eMode;		//モード
	/// <summary>
	/// The type holds its default until SetType is called.
	/// </summary>
	protected GVCPMatchRankingList.E_TYPE m_eType;			//種別
	
	
	//関数
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemMatchRanking()
	: base( 0 ){
		
	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemMatchRanking( int _rank, string _name, int _rating, int _lv, int _targetID, GVCPMatchRankingList.E_MODE _mode = GVCPMatchRankingList.E_MODE.RANKING_CLOSE )
	: base( 0 ){
		// The base ID is always 0, so rows must be identified by rank or target ID.
		m_strName = _name;
		m_nRank = _rank;
		m_nRating = _rating;
		m_eMode = _mode;
		m_nLv = _lv;
		m_nTargetID = _targetID;
	}

	/// <summary>
	/// 名前取得
	/// </summary>
	public string NAME{
		get{ return m_strName; }
	}
	
	/// <summary>
	/// 順位取得
	/// </summary>
	public int RANK{
		get{ return m_nRank; }
	}
	
	/// <summary>
	/// レート取得
	/// </summary>
	public int RATING{
		get{ return m_nRating; }
	}

	/// <summary>
	/// プレイヤーLV取得
	/// </summary>
	public int LV{
		get{ return m_nLv; }
	}

	

	/// <summary>
	/// TargetPlayerのIDを取得
	/// </summary>
	public int TARGET_ID{
		get{ return m_nTargetID; }
	}

	/// <summary>
	/// ワールドID
	/// </summary>
	public int WORLD_ID{
		get{ return m_nWorldID; }
	}

	/// <summary>
	/// モード取得
	/// </summary>
	public GVCPMatchRankingList.E_MODE MODE{
		get{ return m_eMode; }
	}

	/// <summary>
	/// 種別取得
	/// </summary>
	public GVCPMatchRankingList.E_TYPE TYPE{
		get{ return m_eType; }
	}


	/// <summary>
	/// モード登録
	/// </summary>
	public void SetMode( GVCPMatchRankingList.E_MODE _mode ){
		m_eMode = _mode;
	}

	/// <summary>
	/// 種別登録
	/// </summary>
	public void SetType( GVCPMatchRankingList.E_TYPE _type ){
		m_eType = _type;
	}

	/// <summary>
	/// ワールド登録
	/// </summary>
	public void SetWorld( int _world ){
		m_nWorldID = _world;
	}
}

/// <summary>
/// 発掘遺跡の情報(発見時にサーバから受け取るもの)
/// </summary>
public class S_INFO_RUIN {
	//------------------

	//----- フィールド ---------
	
	/// <summary>
	/// 遺跡IDフィールド
	/// </summary>
	private ushort					m_nID;
	
	/// <summary>
	/// 遺跡進捗度フィールド
	/// </summary>
	private byte					m_nProgress;
	
	/// <summary>
	/// 遺跡発掘状態フィールド
	/// </summary>
	private E_DIG_RUIN_SEARCH		m_eState;
	
	
	//----- プロパティ -----------
	
	/// <summary>
	/// 遺跡IDプロパティ
	/// </summary>
	public ushort	ID {
		get {
			return m_nID;
		}
	}
	
	/// <summary>
	/// 遺跡進捗度プロパティ
	/// </summary>
	public byte		PROGRESS {
		get {
			return m_nProgress;
		}
	}
	
	/// <summary>
	/// 遺跡発掘状態プロパティ
	/// </summary>
	public E_DIG_RUIN_SEARCH	STATE {
		get {
			return m_eState;
		}
	}
	
	
	//----- メソッド -----------
	
	/// <summary>
	/// [public]情報入力
	/// </summary>
	public void SetDataFromFix( ushort _id , byte _progress , E_DIG_RUIN_SEARCH _state ){
		m_nID = _id;
		m_nProgress = _progress;
		m_eState = _state;		
	}

	/// <summary>
	/// Maps the dig state to a display level: COMPLETE is 1 and DIG_LV2 to DIG_LV5 are 2 to 5.
	/// Every other state gives 0.
	/// </summary>
	public byte GetLevel(){
		byte level = 0;

		switch (m_eState) {
				case E_DIG_RUIN_SEARCH.COMPLETE :
						level = 1;
								break;
				case E_DIG_RUIN_SEARCH.DIG_LV2 :
						level = 2;
								break;
				case E_DIG_RUIN_SEARCH.DIG_LV3 :
						level = 3;
								break;
				case E_DIG_RUIN_SEARCH.DIG_LV4 :
						level = 4;
								break;
				case E_DIG_RUIN_SEARCH.DIG_LV5 :
						level = 5;
								break;			
				default:
						break;
				}

		return level;
	}
}

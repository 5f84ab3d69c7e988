//=====================================================
/*!
	@file
	@brief	くじメインボタン用パラメータ
	@date 	2012/08/08
*/
//=====================================================

public class GVCPGachaBtn {
	//--------------------------------------------
	// メンバ変数
	protected int						m_nLotID;
	/// <summary>
	/// This is the only constructor, so the SCOUT initializer is always replaced by the argument.
	/// </summary>
	protected GVCPChildLot.E_TYPE		m_eType = GVCPChildLot.E_TYPE.SCOUT;
	//--------------------------------------------
	// コンストラクタ
	public GVCPGachaBtn( GVCPChildLot.E_TYPE eType, int nID  ){
		m_eType = eType;
		m_nLotID = nID;
	}
	//--------------------------------------------
	// getter/setterまとめ
	public GVCPChildLot.E_TYPE		TYPE{
		get{return m_eType;}
		// Both properties have setters, so an instance can be pointed at another type or lot after
		// construction.
		set{m_eType = value;}
	}
	public int	ID{
		get{return m_nLotID;}
		set{m_nLotID = value;}
	}
}

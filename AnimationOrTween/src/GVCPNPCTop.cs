//=====================================================
/*!
	@brief	NPCTOPパラメータ
	@file
	@date	2012/09/26
*/
//=====================================================
public class GVCPNPCTop {
	//--------------------------------------------
	// 定数

	public enum E_MODE {
		NPC = 0,	// NPC
		CARD,		// カード
	};
	//--------------------------------------------
	// メンバ変数
	private int							m_nID;
	/// <summary>
	/// NPC remains only when the ID-only constructor is used.
	/// </summary>
	private E_MODE						m_eMode = E_MODE.NPC;

	//--------------------------------------------
	// コンストラクタ
	public GVCPNPCTop( int _nID ){
		m_nID = _nID;
	}
	public GVCPNPCTop( int _nID, E_MODE _eMode ){
		// The two-argument form sets the mode explicitly, e.g. CARD.
		m_nID = _nID;
		m_eMode = _eMode;
	}
	//--------------------------------------------
	// getter/setterまとめ
	public int				ID		{get{return m_nID;}}
	public E_MODE			MODE	{get{return m_eMode;}}
}

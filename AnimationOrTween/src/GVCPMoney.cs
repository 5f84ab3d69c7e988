//=====================================================
/*!
	@file
	@brief	所持金系共通パラメータ
	@date	2012/09/11
*/
//=====================================================

public class GVCPMoney {
	public enum E_KIND {
		/// <summary>
		/// GEM is 0, the value an unset E_KIND takes.
		/// </summary>
		GEM = 0,
		GOLD,
		STAR,
	};
	//--------------------------------------------
	// メンバ変数
	protected int							m_nVal;
	/// <summary>
	/// The GOLD initializer is always replaced, since the only constructor assigns the kind.
	/// </summary>
	protected E_KIND						m_eKind	= E_KIND.GOLD;

	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPMoney( E_KIND _kind, int _val ){
		m_eKind		= _kind;
		m_nVal		= _val;
	}

	//--------------------------------------------
	// getter/setterまとめ
	public E_KIND KIND{
		get{ return m_eKind; }
	}
	public int VAL{
		// VAL has a setter, so the amount can change while KIND stays fixed.
		get{ return m_nVal; }
		set{ m_nVal = value;}
	}
}

//=====================================================
/*!
	@file
	@brief	フローチャートの線分表示制御用パラメータ
	@date	2012/08/18
*/
//=====================================================

public class GVCPFlowLine {
	//--------------------------------------------
	// 線がどの部分にあるか
	public enum	E_LINE_POSITION
	{
		/// <summary>
		/// INVALID is 0, so an unset E_LINE_POSITION reads as no position.
		/// </summary>
		INVALID = 0,
		PRE,
		NEXT
	};
	//--------------------------------------------
	// メンバ変数

	protected E_LINE_POSITION					m_eLine_Position;
	/// <summary>
	/// Column index of this segment and the number of columns it is laid out among.
	/// </summary>
	protected int										m_nCurrent_Column_Number;
	protected int										m_nTotal_Column_number;


	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPFlowLine( E_LINE_POSITION _position, int _cur, int total ){
		// Values are stored as given. Nothing here checks that cur is below total or that the
		// position is valid.
		m_eLine_Position			= _position;
		m_nCurrent_Column_Number	= _cur;
		m_nTotal_Column_number		= total;
	}
	//--------------------------------------------
	// getter/setterまとめ
	public E_LINE_POSITION POSITION{get{return m_eLine_Position;}}
	public int CUR_COL{get{return m_nCurrent_Column_Number;}}
	public int TOTAL_COL{get{return m_nTotal_Column_number;}}
}

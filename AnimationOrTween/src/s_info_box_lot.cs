using System.Collections.Generic;

/// <summary>
/// Contents of one prize box: a remaining count per slot number, filled by InitBoxLot.
/// </summary>
public class S_INFO_BOX_LOT
{
	/// <summary> コンストラクタ /// </summary>
	public S_INFO_BOX_LOT()
	{
	}
	
	/// <summary>	BOX種類 /// </summary>
	public int					BOX_TYPE			{ get{ return m_nBoxType; } set{ m_nBoxType = value; } }
	/// <summary>	BOX全体アストラル獲得回数/// </summary>
	public int					BOX_TOTAL_ASTRAL_POINT{ get{ return m_nBoxTotalAstralPoint; } set{ m_nBoxTotalAstralPoint = value; } }
	/// <summary>	BOX番号/// </summary>
	public ushort				BOX_NO				{ get{ return m_nBoxNo; } }
	/// <summary> BOX抽選リスト /// </summary>
	public Dictionary<int, byte> BOX_LOT_LIST		{ get{ return m_htBoxLotList; } }
	
	/// <summary>
	/// BOX抽選結果初期化
	/// <para>引数:[in]rUT -> BOX抽選結果</para>
	/// </summary>
	public void InitBoxLot( S_UT_BOX_LOT_LIST rUTLotList )
	{
		m_nBoxNo = rUTLotList.BOX_NO;
		// This path always stores type 1; other box types are set through the BOX_TYPE setter.
		m_nBoxType = 1;//通常ボックス種類は確定

		// A new dictionary each call drops the previous box. Add throws on a duplicate IN_BOX_NO,
		// and COUNT must be at least as long as IN_BOX_NO.
		m_htBoxLotList = new Dictionary<int, byte>();
		for( int i = 0; i < rUTLotList.IN_BOX_NO.Length; i++ )
		{
			m_htBoxLotList.Add( (int)rUTLotList.IN_BOX_NO[i] , rUTLotList.COUNT[i] );
		}
	}
	
	/// <summary>	
	/// 残り数取得
	/// </summary>
	public int GetLeftCount()
	{
		int nResult = 0;	

		// Returns 0 until InitBoxLot has run, so callers see nothing left to draw.
		if( m_htBoxLotList == null )
		{
			//数を知らなければ引いてはいけない適当に返してる
			return 0;
		}
		
		// Only slot numbers 1 to 40 are summed; entries outside that range never count. For
		// example counts 3 and 2 in slots 1 and 5 give 5.
		for( ushort i = 1; i <= 40; ++i )
		{
			byte nValue = 0;
			if( m_htBoxLotList.TryGetValue( (int)i, out nValue ) )
			{
				nResult += nValue;
			}
		}
		
		return nResult;
	}
	
	private int	m_nBoxType;
	/// <summary> 星BOXアストラル獲得回数 /// </summary>
	private int	m_nBoxTotalAstralPoint;
	/// <summary> BOXNo /// </summary>
	private ushort m_nBoxNo;
	private Dictionary<int, byte> m_htBoxLotList; //抽選結果リスト (ボックスNo、ボックスの中身の個数)
}

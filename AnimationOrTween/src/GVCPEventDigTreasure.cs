/// <summary>
/// Holds a kind tag and an ID-to-count table. SetResult rebuilds the table from two parallel
/// arrays, and GetResultNum reads it, returning 0 for any ID that was not loaded.
/// </summary>
public class GVCPEventDigTreasure {
	public enum E_KIND {
		SUBJECT,			// お題
		DIG_RESULT,			// 発掘結果
		DIG_TOTAL,			// 発掘総計
	};
	//--------------------------------------------
	// 種類
	private E_KIND				m_eKind;
	// 発掘結果
	private System.Collections.Generic.Dictionary<int, int>	m_htResult;	// <ID, 発掘数>

	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPEventDigTreasure( E_KIND eKind ) {
		m_eKind		= eKind;
		m_htResult	= new System.Collections.Generic.Dictionary<int, int>();
	}

	public E_KIND	KIND	{ get { return m_eKind; } }

	public void SetResult( int[] arID, int[] arNum ) {
		m_htResult.Clear();
		// Clear has already run, so null or unequal-length arrays leave the table empty, and every
		// lookup then returns 0.
		if( arID == null || arNum == null ) return;
		if( arID.Length != arNum.Length ) return;
		for( int cnt = 0; cnt < arID.Length; cnt++ ) {
			// Dictionary.Add throws on a repeated ID, e.g. arID {3, 3}, after the earlier pairs
			// were stored.
			m_htResult.Add( arID[cnt], arNum[cnt] );
		}
	}
	//! IDより発掘数取得。存在してなければ0返す
	public int GetResultNum( int nID ) {
		if( m_htResult.ContainsKey( nID ) ) return m_htResult[nID];
		return 0;
	}
}

/*
 * Looks up treasure-unlock rows by ID in the table kept by the base class. The base class calls
 * CreateData to turn each data line and its localized line into an S_FIX_TREASURE_UNLOCK.
 */
using UnityEngine;

//============================================================
// <T>お宝解除データ配列配列クラス</T>
//============================================================
public class S_FIX_ARRAY_TREASURE_UNLOCK : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_TREASURE_UNLOCK() : base()
	{
	}

	//============================================================
	// <T>IDに紐づくデータを取得を行う。</P>
	//
  // @param _id ID
	// @return データ
	//============================================================
	public S_FIX_TREASURE_UNLOCK FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
		{
			return null;
		}
		// Yields null when the stored row is not an S_FIX_TREASURE_UNLOCK.
		return m_htData[_id] as S_FIX_TREASURE_UNLOCK;
	}

	protected override S_FIX_BASE CreateData( string _line,string _line_local )
	{
		return new S_FIX_TREASURE_UNLOCK( _line,_line_local );
	}
}

/// <summary>
/// 配列クラス
/// </summary>
 
using System.Collections.Generic;

/// <summary>
/// Keyed table of box detail rows. FindByID looks an ID up directly in m_htData, GetBoxSetList
/// scans every row, and CreateData gives the base class its row type.
/// </summary>
public class S_FIX_ARRAY_EVENT_BOX_DETAIL_DATA : S_FIX_ARRAY_BASE
{

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_FIX_ARRAY_EVENT_BOX_DETAIL_DATA()
    {
    }
    
	/// <summary>
	/// IDからデータを検索
	/// </summary>
	public S_FIX_EVENT_BOX_DETAIL_DATA FindByID( int _id ) {

		if (!m_htData.ContainsKey(_id)) {
			return null;
		}

		return m_htData[_id] as S_FIX_EVENT_BOX_DETAIL_DATA;
	}

	/// <summary>
	/// 箱内容情報を取得
	/// </summary>
	public List<S_FIX_EVENT_BOX_DETAIL_DATA> GetBoxSetList(int _nBoxType, int _nEventID)
	{
		List<S_FIX_EVENT_BOX_DETAIL_DATA> listBoxSetInfo = new List<S_FIX_EVENT_BOX_DETAIL_DATA>();
		// This is a full linear scan, so matches come back in the collection's enumeration order.
		// OPTION_ID comes from a byte column, so a _nBoxType outside 0 to 255 never matches.
		foreach( S_FIX_BASE data in m_htData.Values ) {

			S_FIX_EVENT_BOX_DETAIL_DATA BoxSetInfo = data as S_FIX_EVENT_BOX_DETAIL_DATA;
			if(BoxSetInfo.OPTION_ID != _nBoxType)
				continue;

			if(BoxSetInfo.EVENT_ID != _nEventID)
				continue;

			listBoxSetInfo.Add(BoxSetInfo);
		}

        // When nothing matches, the result is null, not an empty list. For example, option 3 of
        // event 7 with no such rows gives null.
        if (listBoxSetInfo.Count==0) return null;
		return listBoxSetInfo;
	}



	/// ---------------------------------------------
	/// 基底クラスの物を操作

	/// <summary>
	/// データの作成
	/// </summary>
    protected override S_FIX_BASE CreateData(string _line, string _line_local) {
		return new S_FIX_EVENT_BOX_DETAIL_DATA(_line, _line_local);
    }


}

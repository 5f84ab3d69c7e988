/// <summary>
/// 配列クラス
/// </summary>
 
using System.Collections.Generic;

/// <summary>
/// Keyed table of total-bonus rows, with a direct ID lookup and a per-event scan. CreateData
/// supplies the row type the base class builds.
/// </summary>
public class S_FIX_ARRAY_EVENT_BOX_TOTAL_BONUS_DATA : S_FIX_ARRAY_BASE
{

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_FIX_ARRAY_EVENT_BOX_TOTAL_BONUS_DATA()
    {
    }
    
	/// <summary>
	/// IDからデータを検索
	/// </summary>
	public S_FIX_EVENT_BOX_TOTAL_BONUS_DATA FindByID( int _id ) {

		if (!m_htData.ContainsKey(_id)) {
			return null;
		}

		return m_htData[_id] as S_FIX_EVENT_BOX_TOTAL_BONUS_DATA;
	}

	/// <summary>
	/// トータルボーナス情報を取得
	/// </summary>
	public List<S_FIX_EVENT_BOX_TOTAL_BONUS_DATA> GetBoxTotalBonusList(int _nEventID)
	{
		List<S_FIX_EVENT_BOX_TOTAL_BONUS_DATA> listBoxSetInfo = new List<S_FIX_EVENT_BOX_TOTAL_BONUS_DATA>();
		// Every row is visited and kept when its EVENT_ID equals _nEventID. Unlike the box detail
		// scan there is no second filter, and the results keep enumeration order.
		foreach( S_FIX_BASE data in m_htData.Values ) {

			S_FIX_EVENT_BOX_TOTAL_BONUS_DATA BoxTotalBonusInfo = data as S_FIX_EVENT_BOX_TOTAL_BONUS_DATA;

			if(BoxTotalBonusInfo.EVENT_ID != _nEventID)
				continue;

			listBoxSetInfo.Add(BoxTotalBonusInfo);
		}

        // When the event has no rows, the result is null rather than an empty list.
        if (listBoxSetInfo.Count == 0) return null;
		return listBoxSetInfo;
	}


	/// ---------------------------------------------
	/// 基底クラスの物を操作

	/// <summary>
	/// データの作成
	/// </summary>
    protected override S_FIX_BASE CreateData(string _line, string _line_local) {
		return new S_FIX_EVENT_BOX_TOTAL_BONUS_DATA(_line, _line_local);
    }


}

/*
 * Stores event briefing rows by ID and looks one up with FindByID. It also gathers the message
 * texts of every row whose event ID and bonus date both match. CreateData tells the base class to
 * build S_FIX_EVENT_BRIEFING rows.
 */
using System.Collections.Generic;

public class S_FIX_ARRAY_EVENT_BRIEFING : S_FIX_ARRAY_BASE
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public S_FIX_ARRAY_EVENT_BRIEFING() { }

	/// <summary>
	/// IDからデータを検索
	/// </summary>
	public S_FIX_EVENT_BRIEFING FindByID( int _id ) {
		
		if (m_htData.ContainsKey(_id))
			return m_htData[_id] as S_FIX_EVENT_BRIEFING;
		
		return null;
	}
	
	/// <summary>
	/// データの作成
	/// </summary>
	protected override S_FIX_BASE CreateData(string _line, string _line_local) {
		return new S_FIX_EVENT_BRIEFING(_line, _line_local);
	}

	/// <summary>
	/// メッセージ配列取得
	/// </summary>
	public List<string> GetMsgArrayFromIDAndDate(int nEventID,byte nDate)
	{
		List<string> arrayMsg = new List<string>();

		foreach(KeyValuePair<int,S_FIX_BASE> data in m_htData)
		{
			S_FIX_EVENT_BRIEFING scData=data.Value as S_FIX_EVENT_BRIEFING;

			if(scData.EVENT_ID != nEventID)
				continue;

			if(scData.BONUS_DATE != nDate)
				continue;

			arrayMsg.Add(scData.MSG);
		}

		// Unlike the box lists, no match gives an empty list, never null.
		return arrayMsg;
	}
}

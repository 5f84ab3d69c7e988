/*
 * Holds time-limited enhancement progress, one S_INFO_EVENT_ENHANCE per used row of an
 * S_UT_EVENT_ENHANCE table. Init rebuilds the list and FindByGroupID looks up an entry.
 * GetEffectValue adds up the values that each entry's group and step give for one category, using
 * the fixed group data from MgrGVFix.
 */
using UnityEngine;
using System.Collections.Generic;

//データ管理用構造体-----------------------
/// <summary>
/// 期間限定の強化実行状況リスト
/// </summary>
public class S_LIST_EVENT_ENHANCE
{
	public S_LIST_EVENT_ENHANCE()
	{
		m_arData = new List<S_INFO_EVENT_ENHANCE>();
	}

	#region private
	List<S_INFO_EVENT_ENHANCE> m_arData;
	#endregion

	#region public
	/// <summary>
	/// 強化データ
	/// </summary>
	public List<S_INFO_EVENT_ENHANCE> ENHANCE_LIST { get { return m_arData; } }

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="rUTEnhance">強化テーブル</param>
	public void Init(S_UT_EVENT_ENHANCE rUTEnhance)
	{
		// Clears before the null check, so a null table leaves an empty list.
		m_arData.Clear();

		if (rUTEnhance == null)
		{
			//データなし
			return;
		}

		for (int i = 0; i < rUTEnhance.GROUP_ID.Length; ++i)
		{
			// Rows with GROUP_ID 0 produce no entry.
			if (rUTEnhance.GROUP_ID[i] == 0)
			{
				continue;
			}
			var data = new S_INFO_EVENT_ENHANCE();

			data.Init(rUTEnhance, i);

			m_arData.Add(data);
		}
	}

	/// <summary>
	/// グループIDでデータを検索
	/// </summary>
	/// <param name="nGroupID"></param>
	/// <returns></returns>
	public S_INFO_EVENT_ENHANCE FindByGroupID(int nGroupID)
	{
		foreach (S_INFO_EVENT_ENHANCE data in m_arData)
		{
			if (data.GROUP_ID == nGroupID)
				return data;
		}
		return null;
	}

	/// <summary>
	/// 現在の強化カテゴリの効果値を取得
	/// </summary>
	/// <param name="eCategory"></param>
	/// <returns></returns>
	public int GetEffectValue(E_EVENT_ENHANCE_CATEGORY eCategory)
	{
		int nValue = 0;

		foreach (var data in m_arData)
		{
			// Example: two entries whose group data falls in the requested category with values 5
			// and 10 give 15; an entry with no group data for its step adds nothing.
			var groupData = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataWithStep(data.GROUP_ID, data.STEP);
			if (groupData == null)
				continue;

			if (groupData.ENHANCE_CATEGORY_ID != (int)eCategory)
				continue;

			nValue += groupData.ENHANCE_VALUE;
		}

		return nValue;
	}
	#endregion
}

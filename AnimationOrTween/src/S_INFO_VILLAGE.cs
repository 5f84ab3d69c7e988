/*
 * Builds a list of village objects from a column-wise server structure, one S_INFO_VILLAGE_OBJ per
 * INDEX entry, and looks them up by index. Init must succeed with a non-null INDEX array before
 * FindInfo reads m_arObj.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class S_INFO_VILLAGE 
{

	//================================================
	// フィールド・ゲーム
	//================================================
	List<S_INFO_VILLAGE_OBJ> m_arObj;



	//================================================
	// プロパティ
	//================================================
	public List<S_INFO_VILLAGE_OBJ>		OBJ_ARRAY	{ get { return m_arObj; } }



	//================================================
	// メソッド パブリック
	//================================================
	public void Init( S_UT_VILLAGE rUtVillage )
	{
		// With a null INDEX the previous list is kept, and it is null if Init has never succeeded.
		if (rUtVillage.INDEX == null)
		{
			return;
		}

		m_arObj = new List<S_INFO_VILLAGE_OBJ>();

		for (int i = 0; i < rUtVillage.INDEX.Length; i++)
		{
			DateTime dateTimeActive = DateTime.Now;
			DateTime dateTimeAction = DateTime.Now;

			// A failed parse logs an error, and any time not yet parsed keeps the current local
			// time.
			try
			{
				dateTimeActive = DateTime.Parse( rUtVillage.ACTIVE_TIME[i] );
				dateTimeAction = DateTime.Parse(rUtVillage.ACTON_TIME[i]);
			}
			catch
			{
				Debug.LogError( "日付の変換に失敗" );
			}

			S_INFO_VILLAGE_OBJ infoObj = new S_INFO_VILLAGE_OBJ();
			infoObj.SetInfo(	rUtVillage.INDEX[i], rUtVillage.BUILD_ID[i], rUtVillage.BUILD_LV[i], 
								dateTimeActive, dateTimeAction,
								(E_VILLAGE_OBJ_STATE)rUtVillage.STATE[i] );
			m_arObj.Add( infoObj );
		}
	}

	public S_INFO_VILLAGE_OBJ FindInfo(int nIndex)
	{
		// Returns the first object with that INDEX, or null when none matches.
		S_INFO_VILLAGE_OBJ rVillageObj = m_arObj.Find(delegate(S_INFO_VILLAGE_OBJ k)
		{
			return k.INDEX == nIndex;
		});

		return rVillageObj;
	}
}

/*
 * Describes title rewards. The main line gives the reward, subject and title IDs, the reward type,
 * count and detail, and a begin and end date. The local line gives the reward name. The array
 * class keeps rows by ID and offers lookup by ID.
 */
using UnityEngine;
using System;

//-------------------------------------
//	称号報酬情報
//-------------------------------------
public class S_FIX_EXCURSION_REWARD : S_FIX_BASE
{
	protected	int		m_nRewardID;		//	[1]	 	報酬ID
	protected	int		m_nSubjectID;		//	[1]	 	称号科目ID
	protected	int		m_nTitleID;			//	[1]	 	称号の種類
	protected	string	m_strRewardName		= string.Empty;//	[1]	 	報酬名
	protected	int		m_nRewardType;		//	[1]	 	報酬の種別
	protected	int		m_nRewardCnt;		//	[1]	 	報酬個数
	protected	int		m_nRewardDetail;		//	[1]	 	報酬の詳細
	/// <summary>
	/// The defaults span the widest possible range, so without a main line the window is left fully
	/// open.
	/// </summary>
	protected	System.DateTime	m_dtBegin= System.DateTime.MinValue;		//	[1]	 	報酬の開始日時
	protected	System.DateTime	m_dtEnd	= System.DateTime.MaxValue;			//	[1]	 	報酬の終了日時

	public S_FIX_EXCURSION_REWARD( string _line, string _line_local )
	{
		if ( _line != null )
		{
			string[]	split = _line.Split( "," [ 0 ] );

			// Value
			m_nID				= ParseINT(split, 0);
			// Column order differs from field order: the type is read from column 4, the count
			// from 5, the detail from 6, and the dates from 7 and 8.
			m_nRewardID			= ParseINT(split, 1);
			m_nSubjectID		= ParseINT(split, 2);
			m_nTitleID			= ParseINT(split, 3);
			m_nRewardType		= ParseINT(split, 4);
			m_nRewardCnt		= ParseINT(split, 5);
			m_nRewardDetail		= ParseINT(split, 6);
			m_dtBegin			= ParseDATE(split, 7);
			m_dtEnd				= ParseDATE(split, 8);
		}

		if (_line_local != null
			&& _line_local != string.Empty)
		{
			// Only column 1 after the key is used. The name stays empty when no local line is
			// given.
			string[] split = _line_local.Split("," [0]);
			
			// key check
			CheckLocalizeIndex(m_nID, (int.Parse(split[0])));
			
			m_strRewardName		= split[1];//	[1]	 	報酬名
		}
		
	}
    // CSV順にアクセスする
	public	int REWARD_ID				{ get { return m_nRewardID; } }		//	[1]	 	報酬ID
	public	int SUBJECT_ID				{ get { return m_nSubjectID; } }		//	[1]	 	称号科目ID
	public	int TITLE_ID				{ get { return m_nTitleID; } }		//	[1]	 	称号の種類
	public	string REWARD_NAME				{ get { return m_strRewardName; } }		//	[1]	 	報酬名
	public	int REWARD_TYPE				{ get { return m_nRewardType; } }		//	[1]	 	報酬の種別
	public	int REWARD_CNT				{ get { return m_nRewardCnt; } }		//	[1]	 	報酬個数
	public	int REWARD_DETAIL				{ get { return m_nRewardDetail; } }		//	[1]	 	報酬の詳細
	public	System.DateTime BEGIN				{ get { return m_dtBegin; } }		//	[1]	 	報酬の開始日時
	public	System.DateTime END				{ get { return m_dtEnd; } }		//	[1]	 	報酬の終了日時


};

public class S_FIX_ARRAY_EXCURSION_REWARD : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EXCURSION_REWARD()
	{
	}

	// IDで検索をかける
	public S_FIX_EXCURSION_REWARD FindByID( int _id )
	{
		if ( m_htData.ContainsKey( _id ) ) return m_htData[_id] as S_FIX_EXCURSION_REWARD;

		return null;
	}


	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EXCURSION_REWARD model = new S_FIX_EXCURSION_REWARD( _line, _line_local );

		return model;
	}

}

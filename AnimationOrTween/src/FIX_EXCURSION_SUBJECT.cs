/*
 * Describes title subjects. Each main row gives a subject ID, reward ID, condition, required
 * count, two title IDs and a begin and end date. The local line gives the subject name. The array
 * class stores rows by ID and looks them up by ID.
 */
using UnityEngine;
using System;

//-------------------------------------
// 称号科目情報
//-------------------------------------
public class S_FIX_EXCURSION_SUBJECT : S_FIX_BASE
{
	protected	int		m_nSubjectID;		//	[1]	 			称号科目ID
	protected	string	m_strSubjectName	= string.Empty;//	[1]	 			科目名
	protected	int		m_nRewardID;		//	[1]	 			報酬ID
	protected	int		m_nConditionID;		//	[1]	 			達成条件
	protected	int		m_nRequireNum;		//	[1]	 			達成要求数
	protected	int		m_nTitleID;			//	[1]	 			称号の種類
	protected	int		m_nTargetTitleID;	//	[1]	 			対象称号種別
	/// <summary>
	/// The MinValue and MaxValue defaults keep the window open when _line is null.
	/// </summary>
	protected	System.DateTime		m_dtBegin = System.DateTime.MinValue;	//	[1]	]	 			開始日時
	protected	System.DateTime		m_dtEnd = System.DateTime.MaxValue;		//	[1]	 			終了日時

	public S_FIX_EXCURSION_SUBJECT( string _line, string _line_local )
	{
		if ( _line != null )
		{
			string[]	split = _line.Split( "," [ 0 ] );

			// Value
			m_nID				= ParseINT(split, 0);
			// Columns 1 to 8 hold, in order, the subject, reward, condition, required count,
			// title, target title, begin date and end date.
			m_nSubjectID		= ParseINT(split, 1);
			m_nRewardID			= ParseINT(split, 2);
			m_nConditionID		= ParseINT(split, 3);
			m_nRequireNum		= ParseINT(split, 4);
			m_nTitleID			= ParseINT(split, 5);
			m_nTargetTitleID	= ParseINT(split, 6);
			m_dtBegin			= ParseDATE(split, 7);
			m_dtEnd				= ParseDATE(split, 8);
		}
		
		if (_line_local != null
			&& _line_local != string.Empty)
		{
			// This runs after the main line so that CheckLocalizeIndex can compare the local key
			// in column 0 with m_nID. Column 1 becomes the subject name.
			string[] split = _line_local.Split("," [0]);
			
			// key check
			CheckLocalizeIndex(m_nID, (int.Parse(split[0])));
			
			m_strSubjectName	= split[1];
		}
		
	}

    // CSV順にアクセスする
    public int SUBJECT_ID			{ get { return m_nSubjectID; } }	//	[1.	]	 	称号科目ID
	public int REWARD_ID			{ get { return m_nRewardID; } }		//	[1]	 			報酬ID
	public int CONDITION_ID			{ get { return m_nConditionID; } }	//	[1]	 			達成条件
	public int REQUIRE_NUM			{ get { return m_nRequireNum; } }	//	[1]	 			達成要求数
	public int	TITLE_ID			{ get { return m_nTitleID; } }		//	[1]	 			称号の種類
	public int TARGET_TITLE_ID		{ get { return m_nTargetTitleID; } }	//	[1]	 			対象称号種別
	public	string SUBJECT_NAME		{ get { return m_strSubjectName; } }	//	[1]	 			科目名
	public System.DateTime		BEGIN	{ get { return m_dtBegin; } }		//	[1]	]	 			開始日時
	public System.DateTime		END	{ get { return m_dtEnd; } }				//	[1]	 			終了日時

};

public class S_FIX_ARRAY_EXCURSION_SUBJECT : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EXCURSION_SUBJECT()
	{
	}

	// IDで検索をかける
	public S_FIX_EXCURSION_SUBJECT FindByID( int _id )
	{
		if ( m_htData.ContainsKey( _id ) ) return m_htData[_id] as S_FIX_EXCURSION_SUBJECT;
		return null;
	}
	

	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EXCURSION_SUBJECT model = new S_FIX_EXCURSION_SUBJECT( _line, _line_local );

		return model;
	}

}

/*
 * Holds one lottery product cell: its type, group ID, multi flag, an optional end time and a
 * killer-button flag. The constructor parses the end time from text once, and GetEndDate turns it
 * back into short text. DateTime.MinValue stands for "no end time".
 */
using UnityEngine;

/// <summary>
/// 抽選ウインドウ：商品情報のセルアイテム
/// </summary>
public class GVSPItemLottery : SelParamItemBase
{
	//定数
	public enum E_TYPE{
		INVALID,
		SCOUT,		//提督スカウト
		LOT,		//くじ
	};

	//変数
	private E_TYPE m_eType = E_TYPE.INVALID;						//抽選種別
	private int m_nGroupID = 0;										//抽選種別グループID

	protected System.DateTime m_dtEnd = System.DateTime.MinValue;	//終了日時
	private bool m_bNeedMulti = false;								//複数行動できるか？

	private bool m_bKillerBtn = false;

	//関数
	public GVSPItemLottery( int _nIndex, int _nGroupID, E_TYPE _eType, bool _bMulti, string _strDateEnd = "" )
	: base( _nIndex ){
		m_nGroupID = _nGroupID;
		m_eType = _eType;
		m_bNeedMulti = _bMulti;

		// An empty string skips parsing. Any other text must be parseable by DateTime.Parse under
		// the current culture, or the constructor throws.
		if( _strDateEnd != string.Empty ){
			m_dtEnd = System.DateTime.Parse( _strDateEnd );
		}
	}

	public int GROUP_ID{
		get{ return m_nGroupID; }
	}

	public E_TYPE TYPE{
		get{ return m_eType; }
	}

	public bool NEED_MULTI{
		get{ return m_bNeedMulti; }
	}

	public bool KILLER_BTN{
		get{ return m_bKillerBtn; }
	}
	
	/// <summary>
	/// Formats the time as two-digit month and day plus 24-hour hour and minute; for example, five
	/// past nine in the evening shows as 21:05 after the date.
	/// </summary>
	public string GetEndDate(){
		if( m_dtEnd != System.DateTime.MinValue ){
			return m_dtEnd.ToString( "MM/dd HH:mm" );
		}

		// 指定時間が無い場合は空文字を返す
		return string.Empty;
	}

	/// <summary>
	/// キラーボタンの表示を設定
	/// </summary>
	public void SetKillerBtn( bool bDisp ){
		// This flag is false until this method is called.
		m_bKillerBtn = bDisp;
	}
}

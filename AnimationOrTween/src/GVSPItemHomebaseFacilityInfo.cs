/*
 * Tracks the level, facility type, status and update end date for one cell in the homebase
 * facility info list. The constructor only passes the index to the base and calls SetEnable, so
 * the data arrives later through one of four setters. SetFacilityInfo fills every field, while
 * SetHomebaseInfo and SetHomebaseRelocateInfo leave the type INVALID. SetEmpty clears only the
 * type and the status, so a level and date from an earlier call stay readable.
 */
using UnityEngine;

/// <summary>
/// ホム拠点メニュー施設：設備情報のセルアイテム
/// </summary>
public class GVSPItemHomebaseFacilityInfo : SelParamItemBase
{
	//定数
	public enum E_FACILITY_STATUS
	{
		INVALID,		//データ無し
		READY,			//配置済み
		BUILDING,		//建設中
		NEED_UPDATE,	//更新中
		RELOCATE,		//買切設備に配置中
		WORKING,		//稼動中
	};

	//変数
	private int m_nLevel = 0;
	private E_FACILITY_STATUS m_eStatus = E_FACILITY_STATUS.INVALID;
	private E_HOMEBASE_FACILITY_TYPE m_eType;
	private string m_strUpdateEndDate = string.Empty;

	//関数
	public GVSPItemHomebaseFacilityInfo( int _nIndex, bool _bEnable ) :
			base( _nIndex ){
		SetEnable( _bEnable );
	}

	public int FACILITY_LEVEL{
		get{ return m_nLevel; }
	}

	public string UPDATE_END_DATE{
		get{ return m_strUpdateEndDate; }
	}

	public E_HOMEBASE_FACILITY_TYPE FACILITY_TYPE{
		get{ return m_eType; }
	}

	public E_FACILITY_STATUS FACILITY_STATUS{
		get{ return m_eStatus; }
		// This public setter lets callers change the status alone, without touching the level,
		// type or date.
		set{ m_eStatus = value; }
	}

	/// <summary>
	/// 設備情報のセット
	/// </summary>
	/// <param name="strUpdateEndDate">更新日時</param>
	/// <param name="nLevel">レベル</param>
	/// <param name="eStatus">状積</param>
	public void SetFacilityInfo( E_HOMEBASE_FACILITY_TYPE eType, string strUpdateEndDate, int nLevel, E_FACILITY_STATUS eStatus ){
		m_nLevel = nLevel;
		m_eType = eType;
		m_strUpdateEndDate = strUpdateEndDate;
		m_eStatus = eStatus;
	}

	/// <summary>
	/// 非表示
	/// </summary>
	public void SetEmpty(){
		// The level and update end date are not reset here, so they keep whatever an earlier
		// setter stored.
		m_eType = E_HOMEBASE_FACILITY_TYPE.INVALID;
		m_eStatus = E_FACILITY_STATUS.INVALID;
	}

	/// <summary>
	/// ホム拠点の情報
	/// </summary>
	/// <param name="strUpdateEndDate">更新日時</param>
	/// <param name="nLevel">レベル</param>
	/// <param name="eStatus">状積</param>
	public void SetHomebaseInfo( string strUpdateEndDate, int nLevel, E_FACILITY_STATUS eStatus ){
		m_nLevel = nLevel;
		// Because both homebase setters and SetEmpty all leave the type INVALID, the status is the
		// only field that tells these rows apart.
		m_eType = E_HOMEBASE_FACILITY_TYPE.INVALID;
		m_eStatus = eStatus;
		m_strUpdateEndDate = strUpdateEndDate;
	}

	/// <summary>
	/// ホム拠点の情報
	/// </summary>
	public void SetHomebaseRelocateInfo(){
		// The level is read from the player's current homebase at call time, and the update end
		// date is left as it was.
		m_nLevel = MgrGVPlayer.HOMEBASE.LV;
		m_eType = E_HOMEBASE_FACILITY_TYPE.INVALID;
		m_eStatus = E_FACILITY_STATUS.RELOCATE;
	}
}

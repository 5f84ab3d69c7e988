/*
 * Stores the server's per-officer map, base officer, point and open-flag lists from an
 * S_UT_KEYMAP_OFFICER record, plus a UR scout mode flag and the scene to go back to. Lookups by
 * officer ID find the first matching index in the officer list and read the same index in the map,
 * base officer or point list, so those lists must share length and order. Open flags form a
 * separate pair keyed by fixed-data ID rather than by officer ID. Init must run before any lookup,
 * since it creates the lists.
 */
using UnityEngine;
using System.Collections.Generic;


//============================================================================
/// <summary>
/// キリ情報
/// </summary>
//============================================================================
public class S_INFO_KEYMAP_OFFICER
{
	//================================================
	/// 定義
	//================================================
	//--------------------------------------------------
	/// <summary>
	/// 進行要求シーン
	/// </summary>
	//--------------------------------------------------
	public enum E_REQUEST_SCENE
	{
		PALACE,
		BAR,
	}

	//================================================
	/// 変数
	//================================================
	private List<byte>   m_arMapID;
	private List<uint>   m_arOfficerID;
	private List<ulong>  m_arBaseOfficerID;
	private List<ushort> m_arPoint;
	private List<ushort> m_arOpenFlagID;
	private List<byte>   m_arOpenFlag;
	private int m_nUR_ScoutMode = 0;	// UR武将スカウトモード
	/// <summary>
	/// Init does not reset this field, so the back scene survives reinitialisation. Until
	/// SetSceneBack is called it holds PALACE, the enum's zero value.
	/// </summary>
	private E_REQUEST_SCENE m_eBack;	// 戻るシーン

	//================================================
	/// アクセッサ
	//================================================
	public List<byte>   MAP_ID { get { return m_arMapID; } }
	public List<uint>   OFFICER_ID { get { return m_arOfficerID; } }
	public List<ulong>  BASE_OFFICER_ID { get { return m_arBaseOfficerID; } }
	public List<ushort> POINT { get { return m_arPoint; } }
	public List<ushort> OPEN_FLAG_ID { get { return m_arOpenFlagID; } }
	public List<byte>   OPEN_FLAG { get { return m_arOpenFlag; } }

	//--------------------------------------------------
	/// <summary>
	/// UR武将スカウトモードフラグ
	/// </summary>
	//--------------------------------------------------
	public int UR_SCOUT_MODE { get { return m_nUR_ScoutMode; } }

	//--------------------------------------------------
	/// <summary>
	/// 戻るシーン
	/// </summary>
	//--------------------------------------------------
	public E_REQUEST_SCENE SCENE_BACK { get { return m_eBack; } }

	//================================================
	/// 関数
	//================================================
	//--------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="rInfo">初期化情報</param>
	//--------------------------------------------------
	public void Init(S_UT_KEYMAP_OFFICER rInfo)
	{
		// Fresh lists are built on each call, so a repeated Init replaces earlier contents instead
		// of appending.
		m_arMapID = new List<byte>();
		m_arOfficerID = new List<uint>();
		m_arBaseOfficerID = new List<ulong>();
		m_arPoint = new List<ushort>();
		m_arOpenFlagID = new List<ushort>();
		m_arOpenFlag = new List<byte>();

		for (int i = 0; i < rInfo.MAP_ID.Length; ++i)
		{
			m_arMapID.Add(rInfo.MAP_ID[i]);
		}

		for (int i = 0; i < rInfo.OFFICER_ID.Length; ++i)
		{
			m_arOfficerID.Add(rInfo.OFFICER_ID[i]);
		}

		for (int i = 0; i < rInfo.BASE_OFFICER_ID.Length; ++i)
		{
			m_arBaseOfficerID.Add(rInfo.BASE_OFFICER_ID[i]);
		}

		for (int i = 0; i < rInfo.POINT.Length; ++i)
		{
			m_arPoint.Add(rInfo.POINT[i]);
		}

		for (int i = 0; i < rInfo.OPEN_FLAG_ID.Length; ++i)
		{
			m_arOpenFlagID.Add(rInfo.OPEN_FLAG_ID[i]);
		}

		for (int i = 0; i < rInfo.OPEN_FLAG.Length; ++i)
		{
			m_arOpenFlag.Add(rInfo.OPEN_FLAG[i]);
		}

		// Every Init resets the scout mode to 0, so SetURScoutFlag must be called afterwards to
		// keep a mode.
		m_nUR_ScoutMode = 0;
	}

	//--------------------------------------------------
	/// <summary>
	/// UR武将スカウトモードフラグ設定
	/// </summary>
	/// <param name="nFlag">値</param>
	//--------------------------------------------------
	public void SetURScoutFlag(int nFlag)
	{
		m_nUR_ScoutMode = nFlag;
	}

	//--------------------------------------------------
	/// <summary>
	/// 戻るシーン設定
	/// </summary>
	/// <param name="eScene">戻るシーン</param>
	//--------------------------------------------------
	public void SetSceneBack(E_REQUEST_SCENE eScene)
	{
		m_eBack = eScene;
	}

	//--------------------------------------------------
	/// <summary>
	/// 武将のキーマンIDを返却
	/// </summary>
	/// <param name="nUROfficerFID">武将ID</param>
	//--------------------------------------------------
	public ulong GetKeyManUID(uint nUROfficerFID)
	{
		// Returns the base officer ID at the first index whose officer ID matches. A result of 0
		// means no match, but it also comes back for a matched entry whose stored value is 0.
		for (int i = 0; i < m_arOfficerID.Count; i++)
		{
			if (m_arOfficerID[i] == nUROfficerFID)
			{
				return m_arBaseOfficerID[i];
			}
		}

		return 0;
	}

	//--------------------------------------------------
	/// <summary>
	/// 武将の地図IDを返却
	/// </summary>
	/// <param name="nUROfficerFID">武将ID</param>
	//--------------------------------------------------
	public byte GetKeyMapID(uint nUROfficerFID)
	{
		// Same first-match lookup, reading the map ID list, with 0 when nothing matches.
		for (int i = 0; i < m_arOfficerID.Count; i++)
		{
			if (m_arOfficerID[i] == nUROfficerFID)
			{
				return m_arMapID[i];
			}
		}

		return 0;
	}

	//--------------------------------------------------
	/// <summary>
	/// 武将のポイントを返却
	/// </summary>
	/// <param name="nUROfficerFID">武将ID</param>
	//--------------------------------------------------
	public ushort GetPoint(uint nUROfficerFID)
	{
		// Same first-match lookup, reading the point list, with 0 when nothing matches.
		for (int i = 0; i < m_arOfficerID.Count; i++)
		{
			if (m_arOfficerID[i] == nUROfficerFID)
			{
				return m_arPoint[i];
			}
		}

		return 0;
	}

	//--------------------------------------------------
	/// <summary>
	/// 武将が公開されているかを返却
	/// </summary>
	/// <param name="nUROfficerFID">武将ID</param>
	//--------------------------------------------------
	public bool IsOpenUROfficer(uint nUROfficerFID)
	{
		// Converts the officer ID to its fixed-data ID through the fixed table, then looks that ID
		// up in OPEN_FLAG_ID. Any flag above 0 counts as open, and a missing entry counts as
		// closed.
		S_FIX_ARRAY_KEYMAP_OFFICER rArray = MgrGVFix.GetArrayKeyMapOfficer();
		int nFixDataID = rArray.GetFixDataIDFromOfficerID(nUROfficerFID);

		for (int j = 0; j < m_arOpenFlagID.Count; j++)
		{
			if (m_arOpenFlagID[j] == nFixDataID)
			{
				return m_arOpenFlag[j] > 0 ? true : false;
			}
		}

		return false;
	}

	//--------------------------------------------------
	/// <summary>
	/// スカウト中の武将数をカウント
	/// </summary>
	/// <returns>スカウト中の数</returns>
	//--------------------------------------------------
	public int GetCountScoutingNum()
	{
		int nCount = 0;

		for (int i = 0; i < m_arOfficerID.Count; i++)
		{
			// An officer counts as being scouted when it has a base officer ID or points. For
			// example, base [0, 7, 0] and points [0, 0, 3] give 2.
			if (m_arBaseOfficerID[i] != 0 || m_arPoint[i] != 0)
			{
				++nCount;
			}
		}

		return nCount;
	}
}

/*
 * Keeps system state received from the server: a server/client clock pair for estimating the
 * current server time, the serial and 32-bit-limit flags, asset version numbers with per-resource
 * version maps, and a tracking value mirrored in PlayerPrefs. Init and InitVersion copy server
 * structures into fields, and the four version dictionaries stay null until InitVersion runs. The
 * tracking value moves from PlayerPrefs into m_nDerivation through InitTrackingData or
 * LoadViaMygcFromPrefs, and IsCheckTracking reads it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class S_INFO_SYSTEM
{
	// バージョン
	int m_nStaticVersion;
	int m_nImageVersion;
	int m_nDataVersion;
	int m_nSoundVersion;
	Dictionary<string, int> m_htImageCommonVersion;
	Dictionary<string, int> m_htImageLocalizeVersion;
	Dictionary<string, int> m_htDataVersion;
	Dictionary<string, int> m_htSoundVersion;

	// サーバー時刻
	DateTime m_dtServer = DateTime.Now;
	DateTime m_dtClient = DateTime.Now;

	// トラッキング情報
	private byte m_nDerivation = 0;

	// シリアル
	byte m_nIsSerialEnable;

	// IL2CPP32BIT制限
	byte m_nIsServerCPU32bitLimit;

	private static string KEY_VIAMYGC = "VIAMYGC";
	// トラッキング情報のキー
	private static string KEY_GC_CHECK = "mygcchked";
	private static string LAST_LOOK_INFORMATION_DATE = "LASTLOOKINFODATE";
	//============================================
	// プロパティ
	//============================================
	public System.DateTime		SERVER_TIME
	{
		// Adds the client time elapsed since Init to the stored server time: a server time of
		// 12:00:00 read in Init gives 12:01:30 ninety seconds later. Duration keeps the added span
		// non-negative.
		get { return m_dtServer.Add( ( DateTime.Now - m_dtClient ).Duration() ); }
	}

	public int STATIC_VER { get { return m_nStaticVersion; } }
	public int IMAGE_VER { get { return m_nImageVersion; } }
	public int DATA_VER { get { return m_nDataVersion; } }
	public int SOUND_VER { get { return m_nSoundVersion; } }

	// トラッキング用フラグ
	public byte		DERIVATION		{ get { return m_nDerivation; } }

	/// <summary>シリアル値が有効な場合、true</summary>
	public bool SERIAL_ENABLE { get { return Convert.ToBoolean(m_nIsSerialEnable); } }

	/// <summary>IL2CPP32BIT制限を掛ける場合、true</summary>
	public bool CPU_32BIT_LIMIT { get { return Convert.ToBoolean(m_nIsServerCPU32bitLimit); } }

	/// <summary>リソース情報一覧（共通の画像）</summary>
	public Dictionary<string, int> IMAGE_COMMON_LIST { get { return m_htImageCommonVersion; } }

	/// <summary>リソース情報一覧（言語別の画像）</summary>
	public Dictionary<string, int> IMAGE_LOCALIZE_LIST { get { return m_htImageLocalizeVersion; } }

	/// <summary>リソース情報一覧（データ類）</summary>
	public Dictionary<string, int> DATA_LIST { get { return m_htDataVersion; } }

	/// <summary>リソース情報一覧（サウンド）</summary>
	public Dictionary<string, int> SOUND_LIST { get { return m_htSoundVersion; } }

	//================================================
	// PUBLIC メソッド
	//================================================
	public void Init( S_UT_SYSTEM rUtPlayer )
	{
		try
		{
			// DateTime.Parse follows the current culture, and any exception, including one for a
			// null string, goes to the catch. The catch logs the error and sets both clocks to
			// local time, so SERVER_TIME then follows the device clock. The serial and CPU flags
			// are copied in either branch.
			DateTime dt= DateTime.Parse( rUtPlayer.SERVER_TIME );
			m_dtServer = dt;
			m_dtClient = DateTime.Now;
			m_nIsSerialEnable = rUtPlayer.SERIAL_ENABLE;
			m_nIsServerCPU32bitLimit = rUtPlayer.CPU_32BIT_LIMIT;
		}
		catch
		{
			Debug.LogError("日付の変換に失敗：" + rUtPlayer.SERVER_TIME );
			m_dtServer = DateTime.Now;
			m_dtClient = DateTime.Now;
			m_nIsSerialEnable = rUtPlayer.SERIAL_ENABLE;
			m_nIsServerCPU32bitLimit = rUtPlayer.CPU_32BIT_LIMIT;
		}
	}

	/// <summary>
	/// Each call replaces all four maps. The name array drives each loop and the version array is
	/// read at the same index, so a shorter version array throws IndexOutOfRangeException, and a
	/// repeated name makes Add throw ArgumentException. If either array of a pair is null, that map
	/// stays empty.
	/// </summary>
	public void InitVersion( S_UT_ASSET_VERSION rUtVersion )
	{
		m_nStaticVersion = rUtVersion.STATIC;
		m_nImageVersion = rUtVersion.IMAGE;
		m_nDataVersion = rUtVersion.DATA;
		m_nSoundVersion = rUtVersion.SOUND;

		// common
		m_htImageCommonVersion = new Dictionary<string, int>();
		if ( ( rUtVersion.IMAGEC_NAME != null ) &&
			 ( rUtVersion.IMAGEC_VERSION != null ) )
		{
			for ( int i = 0 ; i < rUtVersion.IMAGEC_NAME.Length ; i++ )
			{
				string strKey = rUtVersion.IMAGEC_NAME[i];
				int nVer = rUtVersion.IMAGEC_VERSION[i];
				m_htImageCommonVersion.Add( strKey, nVer );
			}
		}

		// language
		m_htImageLocalizeVersion = new Dictionary<string, int>();
		if ((rUtVersion.IMAGEL_NAME != null) &&
			 (rUtVersion.IMAGEL_VERSION != null))
		{
			for (int i = 0; i < rUtVersion.IMAGEL_NAME.Length; i++)
			{
				string strKey = rUtVersion.IMAGEL_NAME[i];
				int nVer = rUtVersion.IMAGEL_VERSION[i];
				m_htImageLocalizeVersion.Add(strKey, nVer);
			}
		}

		// data
		m_htDataVersion = new Dictionary<string, int>();
		if ( ( rUtVersion.DATA_NAME != null ) &&
			 ( rUtVersion.DATA_VERISON != null ) )
		{
			for ( int i = 0 ; i < rUtVersion.DATA_NAME.Length ; i++ )
			{
				string strKey = rUtVersion.DATA_NAME[i];
				int nVer = rUtVersion.DATA_VERISON[i];
				m_htDataVersion.Add( strKey, nVer );
			}
		}

		// sound
		m_htSoundVersion = new Dictionary<string, int>();
		if ( ( rUtVersion.SOUND_NAME != null ) &&
			 ( rUtVersion.SOUND_VERSION != null ) )
		{
			for ( int i = 0 ; i < rUtVersion.SOUND_NAME.Length ; i++ )
			{
				string strKey = rUtVersion.SOUND_NAME[i];
				int nVer = rUtVersion.SOUND_VERSION[i];
				m_htSoundVersion.Add( strKey, nVer );
			}
		}
	}

	public void InitTrackingData()
	{
		m_nDerivation = LoadTrackingDataFromPrefs();
	}

	/// <summary>トラッキング判定フラグをPlayerPrefsから取得。</summary>
	public byte LoadTrackingDataFromPrefs()
	{
		// A missing key gives 0; the stored int is cast to byte, keeping only its low 8 bits.
		byte nDerivation = 0;
		if (PlayerPrefs.HasKey(KEY_GC_CHECK))
		{
			nDerivation = (byte)PlayerPrefs.GetInt(KEY_GC_CHECK);
		}
		return nDerivation;
	}

	/// <summary>ビーマイジーシーを開いた状態で、現在のPlayerPrefsを上書きする。</summary>
	public void LoadViaMygcFromPrefs()
	{
		// The string flag is converted once: "false" becomes 2 and any other string becomes 1. The
		// result is written to the int key that LoadTrackingDataFromPrefs reads, and the string
		// key is deleted, so later calls do nothing.
		if(PlayerPrefs.HasKey(KEY_VIAMYGC))
		{
			byte nDerivationValue = 0;
			string strDerivation = PlayerPrefs.GetString(KEY_VIAMYGC); // "true" か "false"
			if (strDerivation.Equals("false"))
			{
				nDerivationValue = 2; // アカウント連携していない
			}
			else
			{
				nDerivationValue = 1; // アカウント連携している
			}

			// GCチェック用にPlayerPrefsに保存し直し
			PlayerPrefs.SetInt(KEY_GC_CHECK, nDerivationValue);
			PlayerPrefs.DeleteKey(KEY_VIAMYGC);
			PlayerPrefs.Save();

			// JniでViaManager内部から値を取得できないので、
			// 0で初期化される変数に対して正しい値を設定するため、代わりに受け取っておく
			m_nDerivation = nDerivationValue;
		}
	}

	public bool IsCheckTracking()
	{
		// Returns true only for 0, which is also the value when no key was ever stored.
		return (0 == m_nDerivation);
	}

	/// <summary>トラッキング判定フラグをPlayerPrefsから削除</summary>
	public void DeleteTrackingData()
	{
		// Only the stored key is removed; m_nDerivation keeps its value until InitTrackingData
		// reloads it as 0.
		PlayerPrefs.DeleteKey(KEY_GC_CHECK);
		PlayerPrefs.Save();
	}

	/// <summary>最後に情報をチェックした日時をPlayerPrefsから取得。</summary>
	public int LoadLastLookInformationDateFromPrefs()
	{
		// Returns 0 when nothing has been saved yet.
		int nDate = 0;
		if(PlayerPrefs.HasKey(LAST_LOOK_INFORMATION_DATE))
		{
			nDate = PlayerPrefs.GetInt(LAST_LOOK_INFORMATION_DATE);
		}
		return nDate;
	}

	/// <summary>最後に情報をチェックした日時をPlayerPrefsに保存する。</summary>
	public void SaveLastLookInformationDateFromPrefs(int _nValue)
	{
		PlayerPrefs.SetInt(LAST_LOOK_INFORMATION_DATE, _nValue);
		PlayerPrefs.Save();
	}
}

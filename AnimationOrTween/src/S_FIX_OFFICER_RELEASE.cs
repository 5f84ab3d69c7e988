#region USING
using System;
using UnityEngine;
#endregion

/// <summary>
/// S_FIX_OFFICER_RELEASE
/// </summary>
public class S_FIX_OFFICER_RELEASE : S_FIX_BASE
{
	#region Member Variables
	/// <summary>レア度</summary>
	protected int							m_nRarity;
	/// <summary>
	/// Each release flag is kept as a raw int from the file, with no conversion to bool.
	/// </summary>
	protected int							m_nGCFlag;				//!< グリーコンフラグ
	protected int							m_nNICOFlag;			//!< ニコニコフラグ
	protected int							m_nMOBAFlag;			//!< モバゲーフラグ
	protected int							m_nAndroidFlag;			//!< Androidフラグ
	protected int							m_nIosFlag;				//!< iOSフラグ
	protected int							m_nHANFlag;				//!< HAN用
	protected int							m_nSCWebFlag;			//!< 簡易決済(SC)Web
	protected int							m_nSCAndroidFlag;		//!< 簡易決済(SC)Android
	protected int							m_nSCIosFlag;			//!< 簡易決済(SC)iOS
	protected int							m_nTCWebFlag;			//!< ＴＣネット Web
	protected int							m_nTCAndroidFlag;		//!< ＴＣネット Android
	protected int							m_nTCIosFlag;			//!< ＴＣネット  iOS
	protected int							m_nKRWebFlag;			//!< KR Web
	protected int							m_nKRAndroidFlag;		//!< KR	Android
	protected int							m_nKRIosFLAG;			//!< KR	iOS
	#endregion

	#region Member Functions
	/// <summary>Constructor.</summary>
	public S_FIX_OFFICER_RELEASE(string _line, string _line_local)
	{
		// No localized text is read, so the second constructor argument is ignored for this table.
		if(_line != null)
		{
			string[] _tokens = _line.Split(',');
			// Columns are read by fixed position: 0 is the ID, 1 is rarity, and 2 to 16 are the
			// platform flags in the order declared above.
			m_nID = ParseINT(_tokens, 0);
			m_nRarity = ParseINT(_tokens, 1);		//!< レア度.
			m_nGCFlag = ParseINT(_tokens, 2);		//!< グリーフラグ.
			m_nNICOFlag = ParseINT(_tokens, 3);		//!< ニコニコフラグ.
			m_nMOBAFlag = ParseINT(_tokens, 4);		//!< モバゲーフラグ
			m_nAndroidFlag = ParseINT(_tokens, 5);	//!< Androidフラグ
			m_nIosFlag = ParseINT(_tokens, 6);		//!< iOSフラグ
			m_nHANFlag = ParseINT(_tokens, 7);		//!< HAN用
			m_nSCWebFlag = ParseINT(_tokens, 8);	//!< 簡易決済(SC)Web		
			m_nSCAndroidFlag = ParseINT(_tokens, 9);//!< 簡易決済(SC)Android		
			m_nSCIosFlag = ParseINT(_tokens, 10);	//!< 簡易決済(SC)iOS		
			m_nTCWebFlag = ParseINT(_tokens, 11);	//!< ＴＣネット Web		
			m_nTCAndroidFlag = ParseINT(_tokens, 12);//!< ＴＣネット Android	
			m_nTCIosFlag = ParseINT(_tokens, 13);	//!< ＴＣネット  iOS		
			m_nKRWebFlag = ParseINT(_tokens, 14);	//!< KR Web		
			m_nKRAndroidFlag = ParseINT(_tokens, 15);//!< KR	Android		
			m_nKRIosFLAG = ParseINT(_tokens, 16);	//!< KR	iOS		
		}
	}
	#endregion
	#region Properties 
	/// <summary>レア度</summary>
	public int RARITY{ get{ return m_nRarity;}}
    /// <summary>リリースフラグ(グリーコンフラグ)</summary>
	public int GC_FLAG { get { return m_nGCFlag; } }
    /// <summary>リリースフラグ(ニコニコフラグ)</summary>
	public int NICO_FLAG { get { return m_nNICOFlag; } }
    /// <summary>リリースフラグ(モバゲーフラグ)</summary>
	public int MOBA_FLAG { get { return m_nMOBAFlag; } }
    /// <summary>リリースフラグ(Androidフラグ)</summary>
	public int ANDROID_FLAG { get { return m_nAndroidFlag; } }
    /// <summary>リリースフラグ(iOSフラグ)</summary>
	public int IOS_FLAG { get { return m_nIosFlag; } }
    /// <summary>リリースフラグ(HANフラグ)</summary>
	public int HAN_FLAG { get { return m_nHANFlag; } }
    /// <summary>リリースフラグ(簡易決済(SC) Webフラグ)</summary>
	public int SC_WEB_FLAG { get { return m_nSCWebFlag; } }
    /// <summary>リリースフラグ(簡易決済(SC) Androidフラグ)</summary>
	public int SC_ANDROID_FLAG { get { return m_nSCAndroidFlag; } }
    /// <summary>リリースフラグ(簡易決済(SC) iOSフラグ)</summary>
	public int SC_IOS_FLAG { get { return m_nSCIosFlag; } }
    /// <summary>リリースフラグ(ＴＣネット Web)</summary>
	public int TC_WEB_FLAG { get { return m_nTCWebFlag; } }
    /// <summary>リリースフラグ(ＴＣネット Android)</summary>
	public int TC_ANDROID_FLAG { get { return m_nTCAndroidFlag; } }
    /// <summary>リリースフラグ(ＴＣネット  iOS)</summary>
	public int TC_IOS_FLAG { get { return m_nTCIosFlag; } }
    /// <summary>リリースフラグ(KR Web)</summary>
	public int KR_WEB_FLAG { get { return m_nKRWebFlag; } }
    /// <summary>リリースフラグ(KR Android)</summary>
	public int KR_ANDROID_FLAG { get { return m_nKRAndroidFlag; } }
    /// <summary>リリースフラグ(KR  iOS)</summary>
	public int KR_IOS_FLAG { get { return m_nKRIosFLAG; } }
	#endregion
}

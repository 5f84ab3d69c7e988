/*
 * Parameter objects that carry a mode and the identifiers, records or display values one screen or
 * popup needs. They are filled through constructors and read back through upper-case properties.
 * Most keep values exactly as given, but a few derive them: the quest-middle holder builds display
 * text from guide data, and the scout point holder clamps and converts to a percentage. The combo
 * button text control opens a modal list sized from the item count and stores the clicked index.
 * When the list closes, it rebuilds the single shown item from that index and hooks the layer's
 * mouse-over callbacks to it.
 */
using UnityEngine;

/// <summary>
/// Holds the mode plus whichever identifiers the chosen constructor takes; every other field keeps
/// its default value, so a consumer has to know which constructor built the instance to know which
/// properties carry data.
/// </summary>
public class GVCPOfficerSkill
{
	//動作種別
	public enum E_MODE
	{
		SMALL_COMMISSION = 0,
		SMALL_COMMISSION_MAIN,
		LARGE_COMMISSION,
		LARGE_COMMISSION_MAIN,
		SMALL_RESERVE,
		LARGE_RESERVE,
		LARGE_RESERVE_MAIN,
		SMALL_RENTAL,
		LARGE_RENTAL,
		SINGLE_NORMAL,
		SINGLE_EXTRA,
		SKILL_EMIT,				// スキル発動モード
		SINGLE_OFFICER,			// 図鑑用（セリア専用）
		SINGLE_NPC,				// 図鑑用（NPC用）
		SMALL_CONQUEST,			// 奪還戦小型
		SMALL_CONQUEST_MAIN,	// 奪還戦小型（メインスキル）
		LARGE_CONQUEST,			// 奪還戦大型
		LARGE_CONQUEST_MAIN,	// 奪還戦大型（メインスキル）
		UR_SCOUT_TARGET_SELECT,	// UR偵察でのターゲット選択モード
	};

	//コマンド
	private E_MODE				m_eMode;
	private S_INFO_UID 			m_rUID;			//スキル持ち艦船UID
	private int 				m_nCardID;		//官僚ベースID
	private S_INFO_CARD			m_rCard;		//官僚情報（レンタル用）
	private int					m_nSkillID;		//スキルID
	private int					m_nSkillLevel;	//スキルレベル

	/// <summary>
	/// Each constructor sets only the mode and its own arguments, e.g. the card-ID constructor
	/// leaves UID, RENTAL, SKILL_ID and SKILL_LEVEL at their defaults.
	/// </summary>
	public GVCPOfficerSkill( E_MODE eMode, S_INFO_UID rUID ){ m_eMode = eMode; m_rUID = rUID; }
	public GVCPOfficerSkill( E_MODE eMode, int nCardID ){ m_eMode = eMode; m_nCardID = nCardID; }
	public GVCPOfficerSkill( E_MODE eMode, int nSkillID, int nSkillLevel ) { m_eMode = eMode; m_nSkillID = nSkillID; m_nSkillLevel = nSkillLevel; }
	public GVCPOfficerSkill( E_MODE eMode, S_INFO_CARD rInfo ) { m_eMode = eMode; m_rCard = rInfo; }
	public GVCPOfficerSkill( E_MODE eMode, S_INFO_UID rUID, int nSkillID ){ m_eMode = eMode; m_rUID = rUID; m_nSkillID = nSkillID; }
	public GVCPOfficerSkill( E_MODE eMode, S_INFO_CARD rInfo, int nSkillID ) { m_eMode = eMode; m_rCard = rInfo; m_nSkillID = nSkillID; }

	public E_MODE MODE { get { return m_eMode; } }
	public S_INFO_UID UID { get { return m_rUID; } }
	public int CARD_ID { get { return m_nCardID; } }
	public S_INFO_CARD RENTAL { get { return m_rCard; } }
	public int SKILL_ID { get { return m_nSkillID; } }
	public int SKILL_LEVEL { get { return m_nSkillLevel; } }	// 画面表示用
	/// <summary>
	/// Only mutator in the class; it lets a skill level be supplied after construction, for
	/// instances built by a constructor that takes no level.
	/// </summary>
	public void SetSkillLv( int _nSkillLv ) { m_nSkillLevel = _nSkillLv; }
}


/// <summary>
/// Skill ID fits the ushort range 0–65535 and level the byte range 0–255; callers passing wider
/// values must narrow them before calling the constructor.
/// </summary>
public class GVCPOfficerSkillDetail
{
	protected ushort m_nSkillID = 0;			// スキルID
	protected byte	 m_nSkillLV = 0;			// スキルレベル
	protected bool   m_bIsExtra = false;		// 特殊排他

	public GVCPOfficerSkillDetail(ushort _nID, byte _nLv, bool _bExtra = false)
	{
		m_nSkillID = _nID;				// スキルID
		m_nSkillLV = _nLv;				// スキルレベル
		m_bIsExtra = _bExtra;
	}
	// スキルID
	public ushort SKILL_ID { get { return m_nSkillID; } } 
	// スキルレベル
	public byte SKILL_LV { get { return m_nSkillLV; } } 
	// 特殊排他
	public bool IS_EXTRA { get { return m_bIsExtra; } }
}
/// <summary>
/// Each constructor sets at most one of the two fields, so TYPE stays PVP when built from a param
/// and PARAM stays null when built from a type.
/// </summary>
public class GVCPPVPHistoryList
{
	public enum E_PVP_TYPE
	{
		PVP,
		LADDER,
	}

	protected object		m_Param		= null;
	protected E_PVP_TYPE	m_Type		= E_PVP_TYPE.PVP;
	
	public GVCPPVPHistoryList()
	{
	}
	public GVCPPVPHistoryList(E_PVP_TYPE _type)
	{
		m_Type = _type;	
	}

	public GVCPPVPHistoryList(object _param)
	{
		m_Param	= _param;
	}
	public object PARAM		{ get { return m_Param;		} }
	public E_PVP_TYPE TYPE	{ get { return m_Type;		} }
}
/// <summary>
/// Stores the item count and the maximum shown per view as given; there is no range check, so zero
/// or negative values pass through to whatever reads them.
/// </summary>
public class GVCPPageButtons
{
	protected int		m_nItemCnt		= 0;
	protected int		m_nMaxViewNum	= 0;

	public GVCPPageButtons(int _itemcnt, int _maxviewnum)
	{
		m_nItemCnt		= _itemcnt;
		m_nMaxViewNum	= _maxviewnum;
	}

	public int ITEM_CNT		{ get { return m_nItemCnt;		} }
	public int VIEW_NUM		{ get { return m_nMaxViewNum;	} }
}
public class GVCPPartsLotTable
{
	private S_RECV_LOT_PROB_DATA m_eRecvLotProbData;
	private int m_nDisplayMode;

	public GVCPPartsLotTable( S_RECV_LOT_PROB_DATA data, int nMode ) { m_eRecvLotProbData = data; m_nDisplayMode = nMode; }
	public S_RECV_LOT_PROB_DATA LOT_PROB_DATA { get { return m_eRecvLotProbData; } }
	public int DISPLAY_MODE { get { return m_nDisplayMode; } }
}
/// <summary>
/// The one- and two-argument constructors force width and height to 0; the one-argument form also
/// leaves RESIZE at the enum's default value.
/// </summary>
public class GVCPPlateIndex
{
	private string	m_strLabel	= string.Empty;
	private int 	m_nWidth;
	private int		m_nHeight;
	private E_RESIZE_MODE	m_eResize;

	public GVCPPlateIndex( string _str )											{ m_strLabel = _str; m_nWidth = 0; m_nHeight = 0;			 }
	public GVCPPlateIndex( string _str, E_RESIZE_MODE _resize )						{ m_strLabel = _str; m_nWidth = 0; m_nHeight = 0; m_eResize = _resize; }
	public GVCPPlateIndex( string _str, int _w, int _h, E_RESIZE_MODE _resize )		{ m_strLabel = _str; m_nWidth = _w; m_nHeight = _h; m_eResize = _resize; }

	public string LABEL				{ get { return m_strLabel; } }
	public int WIDTH				{ get { return m_nWidth; } }
	public int HEIGHT				{ get { return m_nHeight; } }
	public E_RESIZE_MODE RESIZE		{ get { return m_eResize; } }
}
public class GVCPPresentBoxPopup
{
	protected bool m_bCheckBox;
	protected bool m_bOK				= true;
	protected string m_strMsg			= string.Empty;
	protected string m_strCheckBoxMsg	= string.Empty;

	/// <summary>
	/// With this constructor the check box stays off and its message stays empty.
	/// </summary>
	public GVCPPresentBoxPopup(bool bOK, string msg)
	{
		m_bOK = bOK;
		m_strMsg = msg;
	}

	public GVCPPresentBoxPopup(bool bOK, string msg, bool bCheckBox, string checkBoxMsg)
	{
		m_bOK = bOK;
		m_strMsg = msg;
		m_bCheckBox = bCheckBox;
		m_strCheckBoxMsg = checkBoxMsg;
	}

	public bool OK				{ get { return m_bOK;	} }
	public bool CHECK_BOX		{ get { return m_bCheckBox; } }
	public string MSG			{ get { return m_strMsg; } }
	public string CHECK_BOX_MSG	{ get { return m_strCheckBoxMsg; } }
}
public class GVCPQuestInfo
{
	public enum E_TYPE
	{
		ACCEPT = 0,			// 演習受領
		LIST,				// 演習一覧
		CONFIRM,			// 演習進捗(一覧からすすむでも一緒）
		KEYMAP_ACCEPT,		//キーマップ演習受諾
		KEYMAP_CANCEL,		//キーマップ演習中止
		KEYMAP_REPORT,		//キーマップ演習報告
	}

	private S_FIX_QUEST m_rFix;
	private E_QUEST_STEP m_eStep;
	private E_TYPE m_eType;
	private string m_strDate = string.Empty;
	private GVCPKeyMapSubject m_rKeyMap;

	/// <summary>
	/// Date defaults to an empty string and the key map parameter to null, so only key-map types
	/// would be expected to pass the last argument.
	/// </summary>
	public GVCPQuestInfo(S_FIX_QUEST rFix, E_QUEST_STEP eStep, E_TYPE eType, string strDate = "", GVCPKeyMapSubject rKeyMap = null)
	{
		m_rFix		= rFix;
		m_eStep		= eStep;
		m_eType		= eType;
		m_strDate	= strDate;
		m_rKeyMap   = rKeyMap;
	}

	public S_FIX_QUEST			FIX		{ get { return m_rFix; } }
	public E_QUEST_STEP			STEP	{ get { return m_eStep; } }
	public E_TYPE				TYPE	{ get { return m_eType; } }
	public string				DATE	{ get { return m_strDate; } }
	public GVCPKeyMapSubject	KEYMAP_PARAM{ get { return m_rKeyMap; } }
}

public class GVCPQuestMiddleInfo
{
	private int m_nMiddleID;
	private bool m_bIsStart;
	private string strName = string.Empty;
	private string strRate = string.Empty;
	private string m_strInfo = string.Empty;

	/// <summary>
	/// Unlocked entries get name and rate concatenated with no separator; locked entries get the
	/// unknown-name system message while STR_NAME and STR_RATE stay empty.
	/// </summary>
	public GVCPQuestMiddleInfo(GVSPItemQuestMiddle paramItem)
	{
		m_nMiddleID = paramItem.MIDDLE_ID;
		m_bIsStart = paramItem.IS_START;

		if (m_bIsStart)
		{
			// 解放済みの場合
			strName = paramItem.NAME;
			strRate = paramItem.RATE_STR;

			m_strInfo = strName + strRate;
		}
		else
		{
			// 未解放の場合
			m_strInfo = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME);
		}
	}

	/// <summary>
	/// Reads the player's quest guide for this middle ID rather than taking ready-made values, so
	/// the text reflects current clear counts.
	/// </summary>
	public GVCPQuestMiddleInfo(int nMiddleID)
	{
		m_nMiddleID = nMiddleID;

		S_INFO_QUEST_GUIDE data = MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID(nMiddleID);
		// Missing guide data is logged and MIDDLE_ID is reset to 0, leaving IS_START false and all
		// strings empty; callers can test MIDDLE_ID for 0 to detect this.
		if (data == null)
		{
			Debug.LogError("Lack data of quest guide(MiddleID:" + nMiddleID + ")!");
			m_nMiddleID = 0;
			return;
		}

		m_bIsStart = data.IsStart();
		if (m_bIsStart)
		{
			// 解放済みの場合
			
			// 名前
			string label =  MgrGVFix.FindDataScenarioChapter(nMiddleID).LABEL;
			// If the chapter has no label, the constructor returns with IS_START true but name,
			// rate and info all still empty.
			if(label == null) return;
			strName = label;

			// 達成率
			int numTotal = data.NUM_TOTAL;
			int numClear = data.NUM_CLEAR;	

			// Example: 3 cleared of 10 gives "(3/10)", and the info below becomes the name, a
			// newline, then "(3/10)", two lines unlike the item-based constructor.
			strRate = "(" + numClear + "/" + numTotal + ")" ;

			// 情報
			m_strInfo = strName + "\n" + strRate;
		}
		else
		{
			// 未解放の場合
			m_strInfo = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME);
		}

	}

	public int MIDDLE_ID { get { return m_nMiddleID; } }
	public string STR_NAME { get { return strName; } }
	public string STR_RATE { get { return strRate; } }
	public string STR_INFO { get { return m_strInfo; } }
	public bool IS_START { get { return m_bIsStart; } }
}
/// <summary>
/// Every value, including the skill effect whose field initialiser is 1, is taken from the single
/// constructor.
/// </summary>
public class GVCPRewardSlot
{
	private E_REWARD_TYPE	m_nType;
	private ushort			m_nID;
	private ushort			m_nNum;
	private int				m_nUID;
	private bool			m_bReceiveBtnOn;
	private bool			m_bGoldRash;
	private int				m_nSkillEffect = 1;	// 5.2

	public GVCPRewardSlot(
		E_REWARD_TYPE	_type,
		ushort			_id,
		ushort			_num,
		int				_uid,
		bool			_receive,
		bool			_gold_rash,
		int				_nSkillEffect
		)
	{
		m_nType			= _type;
		m_nID			= _id;
		m_nNum			= _num;
		m_nUID			= _uid;
		m_bReceiveBtnOn	= _receive;
		m_bGoldRash		= _gold_rash;
		m_nSkillEffect	= _nSkillEffect;		// 5.2
	}
	public E_REWARD_TYPE TYPE			{ get { return m_nType; } }
	public ushort ID					{ get { return m_nID; } }
	public ushort NUM					{ get { return m_nNum; } }
	public int UID						{ get { return m_nUID; } }
	public bool RECEIVE_BTN_ON			{ get { return m_bReceiveBtnOn; } }
	public bool GOLD_RASH				{ get { return m_bGoldRash; } }
	public int SKILL_EFFECT				{ get { return m_nSkillEffect; } }	// 5.2
}
public class GVCPShipAvailInfo
{
	// ベースID
	private int m_nShipBaseID;

	public GVCPShipAvailInfo(int _nID) { m_nShipBaseID = _nID; }

	public int SHIP_BASE_ID { get { return m_nShipBaseID; } }
}
/// <summary>
/// UID and BP_CAP start as a UID built from 0, so constructors that do not take them leave that
/// value; ID, model, parts, colour and UID can also be set after construction.
/// </summary>
class GVCPShipInfo
{
	public enum E_MODE
	{
		NORMAL = 0,
		ORGANIZE,
		BUILT_RESULT,
		CHANGE_COLOR,
		CONQUEST,
		UPGRADE,			// シャトル強化
		PARTS_LOT,			// パーツ抽選確率
	}
	public enum E_PARAM
	{
		NORMAL = 0,
		ORGANIZE,
		ENHANCE,		// 改修用
	}
	private E_MODE		m_eMode;		//戦艦選択時の画面モード
	private E_PARAM		m_eParamMode;	//パーツ選択時の画面モード
	private S_INFO_UID	m_rUID			= new S_INFO_UID(0);
	private int			m_nID;								//遭遇マスボスの場合に使う
	private int			m_nModelID;
	private int[]		m_arPartID;		//搭乗パーツ（演出用）※1～4つめ
	private int			m_nSymbolColorIndex;
	private bool		m_bOpenSubInfo;
	private S_INFO_UID	m_rBPCap		= new S_INFO_UID(0);// 修復作戦用キャプテンUID

	public GVCPShipInfo()
	{
		m_eMode = E_MODE.NORMAL;
	}
	public GVCPShipInfo(E_MODE eMode, S_INFO_UID rUID)
	{
		m_eMode = eMode;
		m_rUID = rUID;
	}

	public GVCPShipInfo(E_MODE eMode, S_INFO_UID rUID, int[] arParts)
	{
		m_eMode = eMode;
		m_rUID = rUID;
		m_arPartID = arParts;
	}

	/// <summary>
	/// Takes the ship UID and a separate captain UID; the parameter-screen mode defaults to NORMAL
	/// unless given.
	/// </summary>
	public GVCPShipInfo(E_MODE eMode, S_INFO_UID rShip, S_INFO_UID rCard, E_PARAM eParam = E_PARAM.NORMAL)
	{
		m_eMode = eMode;
		m_rUID = rShip;
		m_rBPCap = rCard;
		m_eParamMode = eParam;
	}

	public GVCPShipInfo(E_MODE eMode, int ShipID)
	{
		m_eMode = eMode;
		m_nID = ShipID;
	}
	public E_MODE MODE { get { return m_eMode; } }
	public E_PARAM PARAM_MODE { get { return m_eParamMode; } }
	public S_INFO_UID UID { get { return m_rUID; } set { m_rUID = value; } }
	public int ID { get { return m_nID; } set { m_nID = value; } }
	public int MODEL_ID { get { return m_nModelID; } set { m_nModelID = value; } }
	public int[] PARTS { get { return m_arPartID; } set { m_arPartID = value; } }
	public int SYMBOL_COLOR_INDEX { get { return m_nSymbolColorIndex; } set { m_nSymbolColorIndex = value; } }
	public S_INFO_UID BP_CAP { get { return m_rBPCap; } }
	public bool	IS_OPEN_SUB_INFO { get { return m_bOpenSubInfo; } }
	public void SetOpenSubInfo( bool _bOpenSub ) { m_bOpenSubInfo = _bOpenSub;	}
	public void SetParamMode( E_PARAM eParam ) { m_eParamMode = eParam; }
}
/// <summary>
/// Built empty and filled entirely through setters; SLOT is set when the part's ship is configured,
/// as the field comment says.
/// </summary>
class GVCPShipPartInfo
{
	private int m_nUID;	//パーツUID
	private int m_nFixID;	//パーツ固定ID
	private int m_nState;	//パーツ状態
	private int m_nSlot;	//搭乗艦船のスロット座席番号　艦船が保持している場合は、艦船設定時にセットする

	public GVCPShipPartInfo() { }
	public int UID { get { return m_nUID; } set { m_nUID = value; } }
	public int FIX_ID { get { return m_nFixID; } set { m_nFixID = value; } }
	public int STATE { get { return m_nState; } set { m_nState = value; } }
	public int SLOT { get { return m_nSlot; } set { m_nSlot = value; } }
}
public class GVCPShipSkill
{
	public enum E_MODE
	{
		NORMAL = 0,
		ORGANIZE,
		RENTAL_BORROW,
	};
	private E_MODE		m_eMode;
	private bool		m_bOpenSubInfo;
	private S_INFO_UID	m_rUID			= new S_INFO_UID(0);
	private S_UT_BORROW m_rBorrow		= new S_UT_BORROW();

	public GVCPShipSkill()
	{
		m_eMode = E_MODE.NORMAL;
	}
	public GVCPShipSkill(E_MODE eMode, S_INFO_UID rUID)
	{
		m_eMode = eMode;
		m_rUID = rUID;
	}
	/// <summary>
	/// Borrow data forces RENTAL_BORROW mode, and UID stays at the UID built from 0.
	/// </summary>
	public GVCPShipSkill(S_UT_BORROW rBorrow)
	{
		m_eMode = E_MODE.RENTAL_BORROW;
		m_rBorrow = rBorrow;
	}
	public E_MODE MODE { get { return m_eMode; } }
	public S_INFO_UID UID { get { return m_rUID; } set { m_rUID = value; } }
	public S_UT_BORROW BORROW { get { return m_rBorrow; } set { m_rBorrow = value; } }
	public bool IS_OPEN_SUB_INFO { get { return m_bOpenSubInfo; } }
	public void SetOpenSubInfo(bool _bOpenSub) { m_bOpenSubInfo = _bOpenSub; }
}
class GVCPShipStatsCompare
{
	private S_INFO_UID	m_rUID					= new S_INFO_UID(0);
	private S_INFO_SHIP_PART.SHIP_PART[] m_arCurrentParts;
	private S_INFO_SHIP_PART.SHIP_EMBLEM m_rCurrentEmblem;

	/// <summary>
	/// Assigns through the property setters, which store the arguments directly; the parts array is
	/// a reference, so later changes to it by the caller show here.
	/// </summary>
	public GVCPShipStatsCompare(S_INFO_UID _UID, S_INFO_SHIP_PART.SHIP_PART[] _parts, S_INFO_SHIP_PART.SHIP_EMBLEM _emblem)
	{
		UID = _UID; 
		PARTS = _parts; 
		EMBLEM = _emblem;
	}
	public S_INFO_UID UID { get { return m_rUID; } set { m_rUID = value; } }
	public S_INFO_SHIP_PART.SHIP_PART[] PARTS { get { return m_arCurrentParts; } set { m_arCurrentParts = value; } }
	public S_INFO_SHIP_PART.SHIP_EMBLEM EMBLEM { get { return m_rCurrentEmblem; } set { m_rCurrentEmblem = value; } }
}
public class GVCPURScoutBringPoint
{
	private int m_nPointNow = 0;
	private int m_nPointMax = 0;

	public GVCPURScoutBringPoint(int nPointNow, int nPointMax)
	{
		// Clamps the current value to the maximum, e.g. (150, 100) stores POINT 100; values below
		// zero are not clamped.
		if( nPointNow > nPointMax)
		{
			nPointNow = nPointMax;
		}
		m_nPointNow = nPointNow;
		m_nPointMax = nPointMax;
	}

	public int POINT{ get{ return m_nPointNow; } }
	public int POINT_MAX{ get{ return m_nPointMax; } }

	/// <summary>
	/// Integer percentage truncated toward zero, e.g. now 37 and max 120 give 3700 / 120 = 30; a
	/// zero maximum returns 0 instead of dividing by zero.
	/// </summary>
	public int GetPointPercent()
	{
		if( m_nPointMax == 0 )
		{
			return 0;
		}
		return (100 * m_nPointNow) / m_nPointMax;
	}
}
public class GVCPVoyageResultText
{
	private S_INFO_LOG m_rLog;
	private byte m_nSelect;

	public GVCPVoyageResultText(S_INFO_LOG rlog, byte nSelect)
	{ 
		m_rLog = rlog;
		m_nSelect = nSelect;
	}
	public S_INFO_LOG LOG { get { return m_rLog; } }
	public byte SELECT { get { return m_nSelect; } }
}
public class GVCPWeekRankingReward
{
	private E_RANKING_RANKING_KIND m_eRankingKind;
	private int m_nRanking;
	private int[] m_nRewardType;
	private int[] m_nRewardID;
	private int[] m_nRewardNum;

	/// <summary>
	/// The three reward arrays are stored as the same references passed in; nothing checks that
	/// their lengths match.
	/// </summary>
	public GVCPWeekRankingReward(int nRanking, E_RANKING_RANKING_KIND eKind, int[] _nRewardType, int[] _nRewardID, int[] _nRewardNum)
	{
		m_nRanking = nRanking;
		m_eRankingKind = eKind;
		m_nRewardType = _nRewardType;
		m_nRewardID = _nRewardID;
		m_nRewardNum = _nRewardNum;
	}

	public E_RANKING_RANKING_KIND KIND { get { return m_eRankingKind; } }
	public int RANKING { get { return m_nRanking; } }
	public int[] REWARD_TYPE { get { return m_nRewardType; } }
	public int[] REWARD_ID { get { return m_nRewardID; } }
	public int[] REWARD_NUM { get { return m_nRewardNum; } }
}
public class GVCPAlbumOfficer
{
	public enum E_MODE
	{
		RESERVE,
	}
	protected E_MODE	m_eMode;

	public GVCPAlbumOfficer( E_MODE _mode )
	{
		m_eMode	= _mode;
	}
	public E_MODE MODE { get { return m_eMode; } }
}
// ChildCombo から このボタンを参照することで、Px,Py,w,hを求められるようにします。
public class GVComboBtnText : ChildComboText
{
	public	GVComboBtnText()
	{
	}
	
	void Start()
	{
	}

	void Update()
	{
	}

	/// <summary>
	/// Writes the list's ID as the source and this button's ID as the target into the shared
	/// parameter before the base creation runs, so both are set whenever base OnCreate reads them.
	/// </summary>
	public override void	OnCreate()
	{
		SelParamListText	objParam	= GetParam<SelParamListText>();

		objParam.FROM_ID		= ID_LIST;
		objParam.TARGET_ID		= ID;

		base.OnCreate();
	}

	//コンボボタン用デフォルト処理
	protected override void MakeSelectItem()
	{
		// Removes any existing item window first, because this runs again from FUNC_CLOSE after
		// every list close.
		MgrWnd.FindDestroy(ID_ITEM);

		SelParamListText	objParam	= GetParam<SelParamListText>();
		int posx = 0;
		int posy = 0;
		int w = CalcItemWidth();
		int h = CalcItemHeight();

		InfoWnd infoItem = null;
		// Both an atlas and a non-empty path select the sprite-based item sized by
		// ITEM_WIDTH/ITEM_HEIGHT; otherwise a plain window uses the computed item size, placed at
		// 0,0 in both cases.
		if( objParam.ATLAS != null && objParam.PATH != string.Empty )
		{
			infoItem = new InfoWnd(ID_ITEM, objParam.ATLAS, objParam.PATH, posx, posy, objParam.ITEM_WIDTH, objParam.ITEM_HEIGHT, this);
		}
		else
		{
			infoItem = new InfoWnd(ID_ITEM, posx, posy, w, h, this);
		}
			
		// SEL_INDEX must equal the ID of some entry in PARAM: the matched entry is switched to
		// ITEM mode and the same lookup is repeated to hand that entry to the new window.
		objParam.PARAM.Find(x=> x.ID == (ulong)objParam.SEL_INDEX).MODE = SelParamItemText.E_MODE.ITEM;
		infoItem.PARAM = objParam.PARAM.Find(x=> x.ID == (ulong)objParam.SEL_INDEX);
		MgrWnd.CreateWindow<SelItemText>(infoItem);
		
		// Windowの外側のマウスの動きを検出しなければいけないものは要登録
		WndBase pWndLayer = MgrWnd.Find(ID_LAYER);
		// The hooks need both the layer and the item; whichever of MakeLayer or this method runs
		// last finds both and installs them.
		SelItemText objItem = MgrWnd.Find(ID_ITEM) as SelItemText;
		if (null != pWndLayer && null != objItem)
		{
			// スタートとストップ
			pWndLayer.m_rFuncOver = new WndBase.CmdUI(objItem.OnMouseOn);
			pWndLayer.m_rFuncOverOut = new WndBase.CmdUI(objItem.OnMouseOut);
		}		
	}

	//コンボボタン用デフォルト処理
	protected override void MakeSelectList()
	{
		//親コンボからパラメータを取得
		SelParamListText objParam = GetParam<SelParamListText>();


		// Columns needed is the item count divided by items per column, rounded up, e.g. 7 items
		// with 3 shown gives 2 remainder 1, so 3; the shown count must not be 0.
		int rowCount = m_nItemNum / m_nItemShow;
		int remainCount = m_nItemNum % m_nItemShow;

		//アイテムの数が余っている場合
		if (remainCount >0)
		{
			rowCount++;
		}
		
		
		// Example: item width 100 and 3 columns give 300 + 10*2 + 70 = 390; height is item height
		// times shown rows plus 64.
		int w = CalcItemWidth() * rowCount + 10 * (rowCount - 1) + 70;	// 10 はitemの間隔　70 はスクロールバーの横幅
		int h = CalcItemHeight() * m_nItemShow + 64;
		
		// Sprite-based lists size by LIST_WIDTH/LIST_HEIGHT instead, with the same spacing and
		// scroll bar allowance.
		if (objParam.ATLAS != null && objParam.PATH != string.Empty)
		{
			w = objParam.LIST_WIDTH * rowCount + 10 * (rowCount - 1) + 70;	// 10 はitemの間隔　70 はスクロールバーの横幅
			h = objParam.LIST_HEIGHT * m_nItemShow + 64;
		}
		// RequestModal
		MgrWnd.CreateModal<SelListText>(
			new InfoWnd(ID_LIST, objParam.POS_X, objParam.POS_Y, w, h, this)
			{
				PARAM = objParam,
				PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null),
			},
			FUNC_CLOSE, false
			);
	}

	// 互換性のためこの実装はからっぽ
	protected override void MakeButton()
	{
	}
	protected override void MakeScroll()
	{
	}
	/// <summary>
	/// After the base layer exists, installs the item's mouse-on and mouse-out handlers on it,
	/// mirroring the same step in MakeSelectItem.
	/// </summary>
	protected override void MakeLayer()
	{
		base.MakeLayer();

		// Windowの外側のマウスの動きを検出しなければいけないものは要登録
		WndBase pWndLayer = MgrWnd.Find(ID_LAYER);
		SelItemText objItem = MgrWnd.Find(ID_ITEM) as SelItemText;
		if (null != pWndLayer && null != objItem)
		{
			// スタートとストップ
			pWndLayer.m_rFuncOver = new WndBase.CmdUI(objItem.OnMouseOn);
			pWndLayer.m_rFuncOverOut = new WndBase.CmdUI(objItem.OnMouseOut);
		}
	}

	//ハンドリングの前段
	//リスト上でクリックした項目を取得する
	protected override bool FUNC_BT_LIST(int _type, object _param)
	{
		// Only type 10 is handled; the parameter text is parsed as the new index, so non-numeric
		// text makes int.Parse throw, and every other type returns false.
		if (_type == 10) //通知あり
		{	
			SelParamListText objParam = GetParam<SelParamListText>();
			// The index is stored before closing so the later MakeSelectItem, which reads
			// SEL_INDEX, builds the newly chosen entry; the same parameter is then posted to this
			// button as command 15.
			objParam.SEL_INDEX = int.Parse(_param.ToString());
			CloseCombo();
			PostCommand(ID, 15, _param);
			return true;
		}

		return false;
	}


	protected void FUNC_CLOSE(object _param)
	{
		// Registered as the list modal's close callback in MakeSelectList; marks the combo closed
		// and rebuilds the shown item from the current SEL_INDEX.
		m_eState = ChildComboBase.E_STATE.CLOSE;

		MakeSelectItem();
	}
}

/*
 * Parses one discovery record from two comma-separated lines: the master line gives twenty numeric
 * fields at fixed column indices, and the localized line, whose first column must match the record
 * ID through CheckLocalizeIndex, gives NAME and INFO. GetKindString turns a discovery kind into a
 * system message through MgrGVFix.GetMes.
 */
using System;

public class S_FIX_DISCOVERY : S_FIX_BASE
{
	// ===========================================================
	// Constants
	// ===========================================================

	private const int MAX_IDLE_TYPE = 3;

	protected int		m_nImageID;
	protected byte		m_nRarity;
	protected int		m_nPrice;
	protected byte		m_nKind;
	protected int		m_nPointID;

	protected int		m_nRuinID;
	protected int		m_nQuestID;
	protected int		m_nItemID;
	protected int		m_nItemVal;

	protected int		m_nSeaSearchFlag;
	protected int		m_nTargetSeaArea1;
	protected int		m_nTargetSeaArea2;
	protected int		m_nTargetSeaArea3;

	protected byte		m_nFishingFlag;
	protected byte		m_nFishingDifficulty;
	protected int		m_nTotalLengthMin;
	protected int		m_nTotalLengthMax;
	protected int		m_nWeightMin;
	protected int		m_nWeightMax;

	protected string	m_strName	= string.Empty;
	protected string	m_strInfo	= string.Empty;

	// ===========================================================
	// Constructors
	// ===========================================================

	public S_FIX_DISCOVERY(string _line, string _line_local)
	{
		// With a null line the numeric fields keep their defaults; the localized block below still
		// runs and checks against whatever m_nID holds.
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);

			// Indices are literal, not a running cursor, so inserting a column means renumbering
			// every later index; columns 0 to 19 are read.
			m_nID		= ParseINT(tokens, 0);
			m_nImageID = ParseINT(tokens, 1);
			m_nRarity = ParseBYTE(tokens, 2);
			m_nPrice = ParseINT(tokens, 3);
			m_nKind = ParseBYTE(tokens, 4);
			m_nPointID = ParseINT(tokens, 5);

			m_nRuinID = ParseINT(tokens, 6);
			m_nQuestID = ParseINT(tokens, 7);
			m_nItemID = ParseINT(tokens, 8);
			m_nItemVal = ParseINT(tokens, 9);

			// Columns 10 to 13: a sea-search flag and three target sea area values.
			m_nSeaSearchFlag	= ParseINT(tokens, 10);
			m_nTargetSeaArea1	= ParseINT(tokens, 11);
			m_nTargetSeaArea2	= ParseINT(tokens, 12);
			m_nTargetSeaArea3	= ParseINT(tokens, 13);

			// Columns 14 to 19: fishing flag and difficulty, then min/max pairs for total length
			// and weight.
			m_nFishingFlag = ParseBYTE(tokens, 14);
			m_nFishingDifficulty = ParseBYTE(tokens, 15);
			m_nTotalLengthMin = ParseINT(tokens, 16);
			m_nTotalLengthMax = ParseINT(tokens, 17);
			m_nWeightMin = ParseINT(tokens, 18);
			m_nWeightMax = ParseINT(tokens, 19);

		}
		
		// Skipped for a null or empty localized line, leaving NAME and INFO as empty strings.
		if(_line_local != null && _line_local != string.Empty)
		{
			// Splitting on ',' means NAME and INFO cannot contain commas; text past the third
			// column is dropped.
			string[] tokens_local = _line_local.Split(","[0]);
			
			// int.Parse throws FormatException if column 0 is not an integer, before the ID check
			// runs.
			CheckLocalizeIndex(m_nID, int.Parse(tokens_local[0]));
			m_strName	= tokens_local[1];
			m_strInfo	= tokens_local[2];
		}
	}

	// ===========================================================
	// Getter / Setter
	// ===========================================================

	public int IMAGE_ID			{ get{ return m_nImageID; } }
	public byte RARITY			{ get{ return m_nRarity; } }
	public int PRICE			{ get{ return m_nPrice; } }
	/// <summary>
	/// Raw kind byte; GetKindString takes its kind as an argument and does not read this field.
	/// </summary>
	public byte KIND_ID			{ get{ return m_nKind; } }
	public int POINT_ID			{ get{ return m_nPointID; } }

	public int RUIN_ID			{ get{ return m_nRuinID; } }
	public int QUEST_ID			{ get{ return m_nQuestID; } }
	public int ITEM_ID			{ get{ return m_nItemID; } }
	public int ITEM_VAL			{ get{ return m_nItemVal; } }

	public int SEA_SEARCH_FLAG	{ get { return m_nSeaSearchFlag; } }
	public int TARGET_SEA_AREA1	{ get { return m_nTargetSeaArea1; } }
	public int TARGET_SEA_AREA2	{ get { return m_nTargetSeaArea2; } }
	public int TARGET_SEA_AREA3	{ get { return m_nTargetSeaArea3; } }

	public byte FISHING_FLAG	{ get{ return m_nFishingFlag; } }
	public byte FISHING_DIFFICULTY {	get{ return m_nFishingDifficulty; } }
	public int TOTAL_LENGTH_MIN	{ get{ return m_nTotalLengthMin; } }
	public int TOTAL_LENGTH_MAX	{ get{ return m_nTotalLengthMax; } }
	public int WEIGHT_MIN		{ get{ return m_nWeightMin; } }
	public int WEIGHT_MAX		{ get{ return m_nWeightMax; } }

	public string NAME			{ get{ return m_strName; } }
	public string INFO			{ get{ return m_strInfo; } }

	// ===========================================================
	// Methods
	// ===========================================================

	public string GetKindString(E_DIG_DISCOV_KIND _kind)
	{
		// Returned as is for any kind without a case below, so unmatched kinds give an empty
		// string.
		string tmpStr = string.Empty;
		// Each case maps one E_DIG_DISCOV_KIND value to its own E_SYS_MES key; a kind added to the
		// enum needs a case here or it renders empty.
		switch ( _kind )
		{
		case E_DIG_DISCOV_KIND.TREASURE:
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_TREASURE); break;
		case E_DIG_DISCOV_KIND.RELIGION_ITEM:		
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_RELIGION_ITEM); break;
		case E_DIG_DISCOV_KIND.RELIGION_BUILD:		
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_RELIGION_BUILD); break;
		case E_DIG_DISCOV_KIND.HISTORIC_ITEM:		
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_HISTORIC_ITEM); break;
		case E_DIG_DISCOV_KIND.HISTORIC_SPOT:		
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_HISTORIC_SPOT); break;
		case E_DIG_DISCOV_KIND.PLANT:				
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_PLANT); break;				
		case E_DIG_DISCOV_KIND.GEOGRAPHIC:			
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_GEOGRAPHIC); break;
		case E_DIG_DISCOV_KIND.FOSSIL:				
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_FOSSIL); break;
		case E_DIG_DISCOV_KIND.LAND_BIO:			
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_LAND_BIO); break;
		case E_DIG_DISCOV_KIND.SEA_BIO:				
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_SEA_BIO); break;
		case E_DIG_DISCOV_KIND.ART:					
			tmpStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_DISCOV_KIND_ART); break;
		}
		return tmpStr;
	}
}

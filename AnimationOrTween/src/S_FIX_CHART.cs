/// <summary>
/// One chart (海図) of a sea map: where it lies, its mission (subject type and the targets for
/// each dominate degree) and its rewards. Columns in order: ID, SEAMAP_ID, IDENTIFY,
/// TERRAIN_CATEGORY, DANGER, SUBJECT_TYPE, SUBJECT_TARGET x NUM_SUBJECT_TARGET, REWARD_FAME,
/// REWARD_SILVER, REWARD_JEWEL, then NUM_REWARD_ITEM pairs of item ID and count.
/// </summary>
public class S_FIX_CHART : S_FIX_BASE
{
	// GVChildChart indexes SUBJECT_TARGET by the dominate degree, which reaches 5 for subject type 9.
	public const int	NUM_SUBJECT_TARGET	= 6;
	public const int	NUM_REWARD_ITEM		= 2;

	protected int		m_nSeaMapID;
	protected int		m_nIdentify;
	protected int		m_nTerrainCategory;
	protected int		m_nDanger;
	protected int		m_nSubjectType;
	protected int[]		m_nSubjectTarget	= new int[NUM_SUBJECT_TARGET];
	protected int		m_nRewardFame;
	protected int		m_nRewardSilver;
	protected int		m_nRewardJewel;
	protected int[]		m_nRewardItemID		= new int[NUM_REWARD_ITEM];
	protected int[]		m_nRewardItemNum	= new int[NUM_REWARD_ITEM];

	public S_FIX_CHART(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);
			int i = 0;

			m_nID				= ParseINT(tokens, i++);
			m_nSeaMapID			= ParseINT(tokens, i++);
			m_nIdentify			= ParseINT(tokens, i++);
			m_nTerrainCategory	= ParseINT(tokens, i++);
			m_nDanger			= ParseINT(tokens, i++);
			m_nSubjectType		= ParseINT(tokens, i++);
			for(int j = 0; j < NUM_SUBJECT_TARGET; ++j)
			{
				m_nSubjectTarget[j]	= ParseINT(tokens, i++);
			}
			m_nRewardFame		= ParseINT(tokens, i++);
			m_nRewardSilver		= ParseINT(tokens, i++);
			m_nRewardJewel		= ParseINT(tokens, i++);
			for(int j = 0; j < NUM_REWARD_ITEM; ++j)
			{
				m_nRewardItemID[j]	= ParseINT(tokens, i++);
				m_nRewardItemNum[j]	= ParseINT(tokens, i++);
			}
		}
	}

	public int SEAMAP_ID			{ get{ return m_nSeaMapID; } }
	public int IDENTIFY				{ get{ return m_nIdentify; } }			// 海図番号（101 が最初の海図）
	public int TERRAIN_CATEGORY		{ get{ return m_nTerrainCategory; } }
	public int DANGER				{ get{ return m_nDanger; } }
	public int SUBJECT_TYPE			{ get{ return m_nSubjectType; } }		// 航海種別
	public int[] SUBJECT_TARGET		{ get{ return m_nSubjectTarget; } }
	public int REWARD_FAME			{ get{ return m_nRewardFame; } }
	public int REWARD_SILVER		{ get{ return m_nRewardSilver; } }
	public int REWARD_JEWEL			{ get{ return m_nRewardJewel; } }
	public int[] REWARD_ITEM_ID		{ get{ return m_nRewardItemID; } }
	public int[] REWARD_ITEM_NUM	{ get{ return m_nRewardItemNum; } }
}

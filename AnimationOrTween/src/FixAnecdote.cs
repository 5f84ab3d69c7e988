/*
 * Parses anecdote master lines into fixed-size arrays of officer ids with locations, reward
 * triples and flags. S_FIX_ARRAY_ANECDOTE indexes the records by id, and the localized line is
 * ignored.
 */
using UnityEngine;

public class S_FIX_ANECDOTE : S_FIX_BASE
{
	public const int MAX_OFFICER_NUM = 8;
	public const int LOCALIZE_NUM = 4;
	public const int PLATFORM_NUM = 10;

	protected int[] m_arOfficerID		= new int[MAX_OFFICER_NUM];
	protected byte[] m_arLocation		= new byte[MAX_OFFICER_NUM];
	
	protected int[] m_arRewardType		= new int[LOCALIZE_NUM];
	protected int[] m_arRewardID		= new int[LOCALIZE_NUM];
	protected int[] m_arRewardNum		= new int[LOCALIZE_NUM];

	protected byte[] m_arFlag			= new byte[PLATFORM_NUM];

	public S_FIX_ANECDOTE(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] strs = _line.Split(","[0]);
			
			m_nID		= ParseINT(strs, 0); // id
			
			// Column 0 is the id. Columns 1-16 are officer id and location pairs, with officer i
			// at 2i+1 and 2i+2. Columns 17-28 are reward type, id and count, with reward k at
			// 3k+17 to 3k+19. Columns 29-38 are the ten flags.
			for(int i = 0; i < MAX_OFFICER_NUM; ++i)
			{
				m_arOfficerID[i]	= ParseINT(strs, (i)*2 + 1);
				m_arLocation[i]		= ParseBYTE(strs,(i)*2 + 2);

			}
			
			for(int k = 0; k < LOCALIZE_NUM; ++k)
			{
				m_arRewardType[k]	= ParseINT(strs,	(k)*3 + 17);
				m_arRewardID[k]		= ParseINT(strs,	(k)*3 + 18);
				m_arRewardNum[k]	= ParseINT(strs,	(k)*3 + 19);
			}
			
			for(int k = 0; k < PLATFORM_NUM; ++k)
				m_arFlag[k] = ParseBYTE(strs, k + 29);
		}
	}
	
	/// <summary>
	/// These properties return the arrays themselves, so a caller writing to them changes this
	/// record.
	/// </summary>
	public int[] OFFICER_ID
	{ get { return m_arOfficerID; } }
	public byte[] LOCATION
	{ get { return m_arLocation; } }
	
	public int[] REWARD_TYPE
	{ get { return m_arRewardType; }}
	public int[] REWARD_ID
	{ get { return m_arRewardID; }}
	public int[] REWARD_NUM
	{ get { return m_arRewardNum; }}
	
	public byte[] FLAG
	{ get { return m_arFlag; }}
}
public class S_FIX_ARRAY_ANECDOTE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_ANECDOTE() {}
	
	public S_FIX_ANECDOTE FindByID(int _id)
	{
		if( m_htData.ContainsKey(_id) )
			return m_htData[_id] as S_FIX_ANECDOTE;
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local )
	{
		return new S_FIX_ANECDOTE(_line, _line_local);
	}
}

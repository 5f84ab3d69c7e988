/// <summary>
/// Keeps guild boss values for display, with Init copying values from an S_UT_GUILD_BOSS record and
/// separate setters filling event, reward, time, rank and area-effect data independently of one
/// another. The lists stored by SetGuildBossAreaEffect drive the badge and overlord queries, which
/// treat a null list as holding nothing. Array fields keep the references passed in, so a caller's
/// later changes to those arrays show here too.
/// </summary>
public class S_INFO_GUILD_BOSS
{
	// 仕様にない UT データは　
	// 表示するための システムデータをここで管理する
	protected int				m_nMaxpoint;		// WSユーザ No.1 のギルド名最高ポイント⇒ギルドバトルで１位になったギルドの最高ポイント
	protected int				m_nMaxTime;			// WSユーザ No.2 ギルド名最短時間
	protected string[]			m_arMemberName;		// WSユーザ No.15 ボス貢献度のメンバー名
	protected int[]				m_arMemberPoint;    // WSユーザ No.16 ボス貢献度のメンバーごとのポイント
	protected byte				m_nEnergyNum;		// WSユーザ No.17 エナジー回復上限
	protected int				m_nBossHP;		    // WSユーザ No.18 ボスエフェクト用管理HP
	protected ushort			m_nGoldenLeaf;		// WSユーザ No. 金箔のみ
	protected int				m_nEventID;			//イベントID
	protected byte				m_nBossDay;
	protected int				m_nTotalPoint;
	protected int				m_nRewardFlag;
	protected int               m_nBossPiece;       //ボス財宝
	protected int				m_nDefeatTime;	//討伐時間
	protected int[]				m_arDailyRank;	//ギルド上限人数制限

	#region ボスエリアエフェクト
	protected int				m_nRound;				//期数
	protected int[]				m_arOverLordList;		//大名一覧
	protected string[]			m_arMasterGuildList;	//支配ギルド名一覧
	protected int[]				m_arMasterAreaList;		//エリア
	protected int[]				m_arMasterGuildIDList;	//支配ギルドID
	protected int				m_nGuildBossEventID;	//起動確認データのイベントID
	#endregion


	public int      			MAX_POINT	     { get { return m_nMaxpoint; } }       // WSユーザ No.1 のギルド名最高ポイント⇒ギルドバトルで１位になったギルドの最高ポイント
	public int      			MAX_TIME	     { get { return m_nMaxTime; } }        // WSユーザ No.2 ギルド名最短時間
	public string[] 			MEMBER_NAME      { get { return m_arMemberName; } }    // WSユーザ No.15 ボス貢献度のメンバー名
	public int[]    			MEMBER_POINT     { get { return m_arMemberPoint; } }   // WSユーザ No.16 ボス貢献度のメンバーごとのポイント
	public byte     			ENERGY_NUM       { get { return m_nEnergyNum; } }      // WSユーザ No.17 エナジー回復上限
	public int      			BOSS_HP			 { get { return m_nBossHP; } }		   // WSユーザ No.18 ボスエフェクト用管理HP
	protected string 			m_strAppointTime = string.Empty;
	public string   			APPOINT_TIME	 { get { return m_strAppointTime; } }	// WSユーザ No.19 ボスエフェクト開始時間
	public ushort				GOLDENLEAF		 { get { return m_nGoldenLeaf; } }	
	public int      			EVENT_ID { get{ return m_nEventID;}}
	public byte					GUILD_BOSS_DAY { get{ return m_nBossDay;}}
	public int					GUILD_TOTAL_POINT { get{ return m_nTotalPoint;}}
	public int					REWARD_FLAG { get{ return m_nRewardFlag;}}
    public int                  BOSS_PIECE { get { return m_nBossPiece; } }
	public int					DEFEAT_TIME	{	get{ return m_nDefeatTime;}}
	public int[]				DAILY_RANK	{	get{ return m_arDailyRank;}}

	#region ボスエリアエフェクト
	public int					ROUND				{	get{return m_nRound;}}
	public int[]				OVERLORD_LIST		{	get{return m_arOverLordList;}}
	public string[]				MASTER_GUILD_LIST	{	get{return m_arMasterGuildList;}}
	public int[]				MASTER_GUILDID_LIST	{	get{return m_arMasterGuildIDList;}}
	public int[]				MASTER_AREA_LIST	{	get{return m_arMasterAreaList;}}
	public int					GUILD_BOSS_EVENTID	{	get{return m_nGuildBossEventID;}}


	#endregion

	/// <summary>
	/// Fills only the point, time, member, energy, HP and round fields; every other field keeps its
	/// value until its own setter runs.
	/// </summary>
	public void Init( S_UT_GUILD_BOSS rUTGuildBoss )
	{
		m_nMaxpoint			= rUTGuildBoss.MAX_POINT;
		m_nMaxTime			= rUTGuildBoss.MAX_TIME;
		m_arMemberName 		= rUTGuildBoss.MEMBER_NAME;
		m_arMemberPoint		= rUTGuildBoss.MEMBER_POINT;
		m_nEnergyNum		= rUTGuildBoss.ENERGY_NUM;
		m_nBossHP 			= rUTGuildBoss.BOSS_HP;
		m_nRound			= rUTGuildBoss.ROUND;
	}

	public void SetData(int nEventID,byte nBossDay,int nTotalPoint)
	{
		m_nEventID = nEventID;
		m_nBossDay = nBossDay;
		//活動イベント確認開始時点のポイント
		m_nTotalPoint = nTotalPoint;
	}

	//ボスエフェクト開始時間
	public void SetAppointTime( string strApoointTime )
	{
		m_strAppointTime = strApoointTime;
	}

	public void SetEnergyNum( byte nEnergyNum )
	{
		m_nEnergyNum = nEnergyNum;
	}

    public void SetGoldenLeaf( int nGoldenLeaf )
    {
        // In the default unchecked context the cast drops the high bits: 70000 is stored as 4464,
        // and -1 becomes 65535.
        m_nGoldenLeaf = ( ushort )nGoldenLeaf;
    }

	public void SetRewardFlag(int nRewardFlag)
	{
		m_nRewardFlag = nRewardFlag;
	}

	public void SetBossPiece(int nBossPiece)
	{
		m_nBossPiece = nBossPiece;
	}

	public void SetDefeatTime(int nDefeatTime)
	{
		m_nDefeatTime = nDefeatTime;
	}

	public void SetDailyRank(int[] arDailyRank)
	{
		m_arDailyRank = arDailyRank;
	}

	//ギルドボスエフェクトイベント設定
	public void SetGuildBossAreaEffect(int nGuildBossEventID,int[] arOverLordList , int[] arMasterAreaList , string[] arMasterGuildList , int[] arMasterGuildIDList )
    {
		// The master guild ID list is read by area position in IsHaveBadgeInArea and counted in
		// GetGuildBossBadgeNum; the overlord list is scanned by IsInOverLordList.
		m_nGuildBossEventID = nGuildBossEventID;
		m_arOverLordList = arOverLordList;
		m_arMasterGuildList = arMasterGuildList;
		m_arMasterAreaList = arMasterAreaList;
		m_arMasterGuildIDList = arMasterGuildIDList;
	}

	/// <summary>
	/// Area IDs start at 1: area 3 compares element 2 of the master guild ID list. A null list
	/// gives false, but an area ID of 0 or beyond the list length throws IndexOutOfRangeException.
	/// </summary>
	public bool IsHaveBadgeInArea(int nGuildID , int nAreaID)
	{
		if(m_arMasterGuildIDList == null)
		{
			return false;
		}

		if(m_arMasterGuildIDList[nAreaID -1] == nGuildID)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Counts how many areas the guild holds: with master guild IDs {5, 7, 5}, guild 5 gets 2 and
	/// guild 9 gets 0. A null or empty list gives 0.
	/// </summary>
	public int GetGuildBossBadgeNum(int nGuildID)
    {
		if(m_arMasterGuildIDList == null || m_arMasterGuildIDList.Length == 0)
		{
			return 0;
		}
		int nBadgeNum = 0;
		foreach(int nCurGuildID in m_arMasterGuildIDList)
		{
			if(nGuildID == nCurGuildID)
			{
				nBadgeNum ++ ;
			}
		}
		return nBadgeNum;
	}

	/// <summary>
	/// Linear scan that stops at the first match; a null or empty overlord list gives false.
	/// </summary>
	public bool IsInOverLordList(int nPlayerID)
    {
		if(m_arOverLordList != null && m_arOverLordList.Length > 0)
		{
			foreach(int nID in m_arOverLordList)
			{
				if(nPlayerID == nID)
				{
					return true;
				}
			}
		}
		return false;

	}

	/// <summary>
	/// Builds a 25-by-25 sprite description for the E_SYS_ICON.QUEST_CROWN icon, passing the
	/// negated width as one argument, and hands it to MgrWnd.CreateSpr under wndParent.
	/// </summary>
	public void SetOverLordIcon(WndBase wndParent)
	{
		int nSprW = 25 ;
		int nSprH = 25 ;
		IWIconSpr iconspr = new IWIconSpr( (int)E_SYS_ICON.QUEST_CROWN , -nSprW 	, 0 , nSprW ,nSprH , wndParent );
		WndBase wndIcon = MgrWnd.CreateSpr(iconspr);
	}



}
